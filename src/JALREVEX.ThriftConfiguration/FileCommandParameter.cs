/*
 * Describes a file for a command by its name, File_type, File_subtype and raw bytes, each stored
 * exactly as given.
 */
using System;

namespace JALREVEX.ThriftConfiguration
{
    public class FileCommandParameter : CommandParameter
    {

        private string _name;
        private File_type _type;
        private File_subtype _subType;
        /// <summary>
        /// This holds the array reference itself, so later writes to the caller's array show
        /// through Data; it is null until assigned.
        /// </summary>
        private byte[] _data;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public File_type Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public File_subtype SubType
        {
            get { return _subType; }
            set { _subType = value; }
        }
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
