using System.Collections.Generic;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.EventSettingsTabFeature
{
    /// <summary>
    /// 跳转目标区域类型和XML路径配置Entity
    /// </summary>
    public class KeyValueTypeXMLEnity
    {
        /// <summary>
        /// 跳转点类型
        /// </summary>
        public string PluginType { get; set; }

        /// <summary>
        /// 导出XML路径和文件类型集合
        /// </summary>
        public List<ExportXMLCommonEntity> ExportXmlItems { get; set; }
    }
}
