/*
 * Holds crawl and download options as public fields so XmlSerializer can write them, and
 * SaveSettings writes the whole object to a file. Downloader reads ThreadLimit,
 * ADV_settingsSmartChoose, ADV_pagesAmountLimit and the two ADV_timeToWait limits; SiteEntry and
 * HostEntry are plain string pairs kept in lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
namespace iShow_V2
{
    //设置所需的参数
    [Serializable]
    public class Settings
    {
        public bool PFSelfOnly;//自身限定，页面参数
        public int PFKB = 10;
        /// <summary>
        /// The 5 is only the starting capacity; these lists can hold any number of entries.
        /// </summary>
        public List<string> PFFormat = new List<string>(5);
        public List<string> PFKeyInclude = new List<string>(5);
        public List<string> PFKeyExclude = new List<string>(5);
        public List<string> PFInfoTitle = new List<string>(5);
        public List<string> PFInfoAlt = new List<string>(5);
        public List<string> PFInfoCustom = new List<string>(5);
        public int PFInfoWidthMini;
        public int PFInfoHeightMini;
        public string PFTagCustom = "";
        public string[] PFBaiDuLabel = new string[] { "'", "\"" };
        public string[] PFBaiDuHost = new string[] { "baidu" };
        public int PFInfoBorder;
        public int DFMaximum;
        public bool DFSelfOnly;
        public bool DFEnabled;
        public List<string> DFKeyInclude = new List<string>(5);
        public List<string> DFKeyExclude = new List<string>(5);
        public List<string> DFKeyGoal = new List<string>(5);
        public List<string> DFInfoTitle = new List<string>(5);
        public List<string> DFInfoCustom = new List<string>(5);
        public string DFTagCustom = "";
        public bool DFSmartNextPage = true;
        public string FileNameTemplet = "";
        public string TargetPath = "";
        /// <summary>
        /// Downloader never adds page threads once AliveThreadAmount reaches this value, and
        /// restarts at most this many.
        /// </summary>
        public int ThreadLimit = 10;
        [XmlIgnore]
        public Random Randomer = new Random();
        public bool AutoShutdown;
        public int AutoCutRegion;
        public int AutoCutWidth = 800;
        public int AutoCutHeight = 480;
        public string Host = "";
        public string SetTitle = "未指定";
        public string SetUri = "未指定";
        public string SetPageEg = "未指定";
        public string HomePage = "http://www.2345.com/?8386";

        //公用
        public bool ADV_settingsSmartChoose = true;
        //取图前置
        public List<string> ADV_siteHostCollection = new List<string>();
        public List<SiteEntry> ADV_sitePageCollection = new List<SiteEntry>();
        //符号反转
        public string ADV_symbolReplaceMustContain = "";
        public string ADV_symbolReplaceKey = "";
        public string ADV_symbolReplaceValue = "";
        //生成
        public int ADV_pagesAmountLimit;
        /// <summary>
        /// For both wait limits, a value of 0 or less disables the timeout in Downloader.
        /// </summary>
        public int ADV_timeToWaitOnePageMax;
        public int ADV_timeToWaitOnePicMax;
        public int ADV_symbolReplaceValueMin;
        public int ADV_symbolReplaceValueMax = 1;
        public void SaveSettings(string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // StreamWriter replaces any existing file at filename.
            TextWriter writer = new StreamWriter(filename);
            serializer.Serialize(writer, this);
            writer.Close();
        }
    }
    public class SiteEntry
    {
        public string PageUrl = "";
        public string PageTitle = "";
    }
    public class HostEntry
    {
        public string HostUrl = "";
        public string SettingsPath = "";
    }
}
