/*
 * Holds the chosen protocol option as a command parameter. Unlike the plain list holders, its
 * setter stores the value and then calls NotifyPropertyChange with the property's name.
 */
namespace JALREVEX.ThriftConfiguration
{
    public class ChangeProtocolCommandParameter : CommandParameter
    {
        private ChangeProtocolParameterItems _selectedChangeProtocolParameter;
        public ChangeProtocolParameterItems SelectedChangeProtocolParameter
        {
            get { return _selectedChangeProtocolParameter; }
            set
            {
                _selectedChangeProtocolParameter = value;
                this.NotifyPropertyChange(nameof(SelectedChangeProtocolParameter));
            }
        }
    }
}
