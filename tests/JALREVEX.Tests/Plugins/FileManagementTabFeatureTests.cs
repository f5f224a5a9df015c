using System.Collections.Generic;
using System.Linq;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.FileManagementTabFeature;
using JALREVEX.Tests.Plugins.DeviceSettings;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class FileManagementTabFeatureTests
    {
        /// <summary>A terminal holding one picture and one black list, with a card reader.</summary>
        private class FileTerminal : PlainDevice, IConfigFilesDevice
        {
            /// <summary>
            /// When set, the terminal reports the ucc.check_stolen_card_list key, which decides
            /// whether the export shows the black list.
            /// </summary>
            public bool StolenCardListChangeAllowed;
            /// <summary>
            /// Starts with a 2048-byte wallpaper and a 3-byte black list.
            /// </summary>
            private readonly List<JALREVEXFile> mFiles = new List<JALREVEXFile>
            {
                new JALREVEXFile(FileType.PICTURE, FileSubType.PICTURE_WALLPAPER, "wall.png") { Data = new byte[2048] },
                new JALREVEXFile(FileType.BLACK_LIST, FileSubType.NO_SUBTYPE, "banned.txt") { Data = new byte[3] },
            };
            public override bool IsSmartCardSupported() => true;
            public override List<string> SupportedConfigurationKeys => StolenCardListChangeAllowed ? new List<string> { "ucc.check_stolen_card_list" } : new List<string>();
            public bool SupportsModifiableFileListRetrieval => true;
            /// <summary>
            /// Appends without checking names, so a second file with the same name makes GetFile
            /// throw.
            /// </summary>
            public void LoadFile(JALREVEXFile file) => mFiles.Add(file);
            /// <summary>
            /// Single throws when no file, or more than one, has the requested name.
            /// </summary>
            public void GetFile(ref JALREVEXFile file, uint? msTimeout = null) { string name = file.Name; file.Data = mFiles.Single(f => f.Name == name).Data; }
            public void EraseFile(JALREVEXFile file) => mFiles.RemoveAll(f => f.Name == file.Name);
            /// <summary>
            /// Listed entries are new objects without data, so a caller must fetch the contents
            /// with GetFile. An entry without a subtype makes .Value throw.
            /// </summary>
            public void GetFileList(FileType type, out List<JALREVEXFile> files) => files = mFiles.Where(f => f.Type == type).Select(f => new JALREVEXFile(type, f.SubType.Value, f.Name)).ToList();
        }

        [Fact]
        public void FilesAreWrittenListedReadAndDeletedOnTheTerminal()
        {
            FileManagementPlugin plugin = new FileManagementPlugin { PluginHost = CallRecorder.Create<IPluginHost>() };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigFilesDevice device = (IConfigFilesDevice)terminal;
                JALREVEXFile sent = new JALREVEXFile(FileType.PICTURE, FileSubType.PICTURE_WALLPAPER, "wall.png") { Data = new byte[] { 1, 2, 3 } };

                Assert.True(plugin.FileSend(device, sent));
                Assert.True(plugin.FileGetList(device, FileType.PICTURE, out List<JALREVEXFile> files));
                JALREVEXFile listed = Assert.Single(files);
                Assert.True(plugin.FileRetrieve(device, ref listed));
                Assert.Equal(sent.Data, listed.Data);
                // The erase is given the listed entry, and the second listing confirms it is gone.
                Assert.True(plugin.FileErase(device, listed));
                Assert.True(plugin.FileGetList(device, FileType.PICTURE, out files));
                Assert.Empty(files);
            });
        }

        [Fact]
        public void DeviceFailuresGiveFalseAndOnlyTransfersAreLogged()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            FileManagementPlugin plugin = new FileManagementPlugin { PluginHost = host };
            IConfigFilesDevice device = WiegandTabFeatureTests.Broken<IConfigFilesDevice>();
            JALREVEXFile file = new JALREVEXFile(FileType.FONT, "font.ttf");

            // A failed listing returns false and a null list but logs nothing, as the next
            // assertion shows.
            Assert.False(plugin.FileGetList(device, FileType.FONT, out List<JALREVEXFile> files));
            Assert.Null(files);
            Assert.Empty(CallRecorder.CallsOf(host));
            Assert.False(plugin.FileSend(device, file));
            Assert.False(plugin.FileRetrieve(device, ref file));
            Assert.False(plugin.FileErase(device, file));
            // Send, retrieve and erase each log one DeviceException.
            Assert.Equal(3, CallRecorder.CallsOf(host).Count(c => c.Args[2] is DeviceException));
        }

        [Fact]
        public void ExportListsEachFileWithItsSizeAndHidesALockedBlackList()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            // No PluginHost is set here; the export receives its host as an argument.
            FileManagementPlugin plugin = new FileManagementPlugin();

            Assert.True(plugin.CanExportFrom(new FileTerminal()));
            Assert.False(plugin.CanExportFrom(new PlainDevice()));
            // A device without IConfigFilesDevice gives no export node at all.
            Assert.Null(plugin.GenerateDiagnosticExportNode(new PlainDevice(), host, true));

            // Without the stolen-card-list key, the black list is left out of the export.
            string locked = plugin.GenerateDiagnosticExportNode(new FileTerminal(), host, true).InnerText;
            string open = plugin.GenerateDiagnosticExportNode(new FileTerminal { StolenCardListChangeAllowed = true }, host, true).InnerText;

            // The subtype is shown by its display name, and the size by its byte count.
            Assert.Contains("Picture Wallpaper", locked);
            Assert.Contains("wall.png", locked);
            Assert.Contains("2048", locked);
            Assert.DoesNotContain("banned.txt", locked);
            Assert.Contains("banned.txt", open);
        }

        [Fact]
        public void ExportListsTheFilesOfAConfigFilesDeviceOfAnotherClass()
        {
            // GetFileList fills its out list only for BLACK_LIST, and GetFile gives every file 3
            // bytes of data.
            IConfigFilesDevice device = CallRecorder.Create<IConfigFilesDevice>((method, args) =>
            {
                if (method.Name == "GetFileList" && (FileType)args[0] == FileType.BLACK_LIST)
                    args[1] = new List<JALREVEXFile> { new JALREVEXFile(FileType.BLACK_LIST, FileSubType.NO_SUBTYPE, "banned.txt") };
                else if (method.Name == "GetFile")
                    ((JALREVEXFile)args[0]).Data = new byte[3];
                return null;
            });

            string text = new FileManagementPlugin().GenerateDiagnosticExportNode(device, CallRecorder.Create<IPluginHost>(), true).InnerText;

            // Unlike the locked FileTerminal above, this device's black list appears in the
            // export.
            Assert.Contains("banned.txt", text);
        }
    }
}
