/*
 * Holds one user field's settings with its success and fail values as strings, unlike UserField,
 * which keeps them as uint arrays.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common.Validation;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    public class AddEditCustomWiegandUserField : BaseEntity
    {
        /// <summary>
        /// Both values start as the text "0", so a new field has zero values rather than null ones.
        /// </summary>
        public AddEditCustomWiegandUserField()
        {
            this.SuccessValue = "0";
            this.FailValue = "0";
        }

        public string Name
        {
            get;
            set;
        }
        public uint StartPosition
        {
            get;
            set;
        }
        public uint Length
        {
            get;
            set;
        }
        public string SuccessValue
        {
            get;
            set;
        }
        public string FailValue
        {
            get;
            set;
        }

    }
}
