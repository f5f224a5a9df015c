/*
 * Holds the bindable state behind the tab: the type and subtype combo boxes, the retrieved-file
 * list and its selection, and the local file path. Each setter stores the value and raises
 * NotifyPropertyChange only when it differs by reference. Two setters also drive the workflow:
 * choosing a type reloads the device's file and subtype lists, and choosing a subtype selects a
 * retrieved file with that subtype and sets the Read button.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.FileManagementTabFeature
{
    public partial class FileManagementView : BaseUserControl, ITabItemFeature
    {
        private FileTypeEntity mSelectedFileType;
        private List<FileTypeEntity> fileTypeList;

        /// <summary>
        /// Property to the Binding with the xaml : ComboBox SelectedItem
        /// </summary>
        public FileTypeEntity SelectedFileType
        {
            get
            {
                return this.mSelectedFileType;
            }
            set
            {
                if (value != this.mSelectedFileType)
                {
                    this.mSelectedFileType = value;
                    // ReadAll runs before FillFileSubType so the subtype step can match against
                    // the freshly read files. A null value clears the selection without reading
                    // anything.
                    if (value != null)
                    {
                        ReadAll();
                        FillFileSubType();
                    }
                    this.NotifyPropertyChange("SelectedFileType");
                }
            }
        }

        /// <summary>
        /// Property to the Binding with the xaml : ComboBox ItemsSource
        /// </summary>
        public List<FileTypeEntity> FileTypeList
        {
            get
            {
                return this.fileTypeList;
            }
            set
            {
                // FillFileType writes the field directly and announces the change itself, so it
                // does not go through this setter.
                if (value != this.fileTypeList)
                {
                    this.fileTypeList = value;
                    this.NotifyPropertyChange("FileTypeList");
                }
            }
        }

        private FileSubTypeEntity mSelectedFileSubType;
        private List<FileSubTypeEntity> fileSubTypeList;
        /// <summary>
        /// Property to the Binding with the xaml : ComboBox SelectedItem
        /// </summary>
        public FileSubTypeEntity SelectedFileSubType
        {
            get
            {
                return this.mSelectedFileSubType;
            }
            set
            {
                if (value != this.mSelectedFileSubType)
                {
                    this.mSelectedFileSubType = value;
                    if (RetrievedFiles != null && value != null)
                    {
                        // A cleared subtype selection leaves the retrieved file selection as it is.
                        var foundFile = RetrievedFiles.FirstOrDefault(x => x.SubType == value.SubType);
                        // A file with that subtype becomes the selected file and enables Read,
                        // except for SslProfil, where Read stays disabled; no match disables Read.
                        // A null value leaves the file selection as it is.
                        if (foundFile != null)
                        {
                            this.SelectedRetrievedFile = foundFile;
                            this.lstRetrievedFiles.Items.Refresh();
                            if (this.mSelectedFileType.Type == FileType.SslProfil)
                            {
                                button_read.IsEnabled = false;
                            }
                            else
                            {
                                button_read.IsEnabled = true;
                            }
                        }
                        else
                        {
                            button_read.IsEnabled = false;
                        }
                    }
                    this.NotifyPropertyChange("SelectedFileSubType");
                }
            }
        }

        /// <summary>
        /// Property to the Binding with the xaml : ComboBox ItemsSource
        /// </summary>
        public List<FileSubTypeEntity> FileSubTypeList
        {
            get
            {
                return this.fileSubTypeList;
            }
            set
            {
                if (value != this.fileSubTypeList)
                {
                    this.fileSubTypeList = value;
                    this.NotifyPropertyChange("FileSubTypeList");
                }
            }
        }

        private JALREVEXFile mSelectedFile;
        public JALREVEXFile SelectedFile
        {
            get
            {
                return this.mSelectedFile;
            }
            set
            {
                if (value != this.mSelectedFile)
                {
                    this.mSelectedFile = value;
                    NotifyPropertyChange("SelectedFile");
                }
            }
        }

        private List<JALREVEXFile> mRetrievedFiles;
        /// <summary>
        /// Set/Get the files retrieved from the device.
        /// </summary>
        public List<JALREVEXFile> RetrievedFiles
        {
            get
            {
                return this.mRetrievedFiles;
            }
            set
            {
                // ReadAll assigns a new list on every read, so this notification fires each time;
                // Add and Clear on the current list raise none.
                if (value != this.mRetrievedFiles)
                {
                    this.mRetrievedFiles = value;
                    this.NotifyPropertyChange("RetrievedFiles");
                }
            }
        }

        private JALREVEXFile mSelectedRetrievedFile;
        /// <summary>
        /// Property to the Binding with the xaml : ListView SelectedItem
        /// </summary>
        public JALREVEXFile SelectedRetrievedFile
        {
            get
            {
                return mSelectedRetrievedFile;
            }
            set
            {
                // Set by ReadAll and by the subtype setter; FillFileSubType reads it to pick the
                // matching subtype.
                if (value != this.mSelectedRetrievedFile)
                {
                    mSelectedRetrievedFile = value;
                    this.NotifyPropertyChange("SelectedRetrievedFile");
                }
            }
        }

        private string mFileName;
        public string FileName
        {
            get
            {
                return mFileName;
            }
            set
            {
                // Set by button_choose_Click; button_write_Click checks its extension and
                // existence and then reads the file from this path.
                if (value != mFileName)
                {
                    mFileName = value;
                    NotifyPropertyChange("FileName");
                }
            }

        }
    }
}
