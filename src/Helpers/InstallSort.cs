/*
 * Decides which installer wizard pages appear and in which order. A static CurrentOption list
 * holds the active sequence: GetPage picks the first page from the install-state flags in
 * FormHelper and UpdateHelper, switching to an update sequence for upgrades, and NextPage and
 * BackPage move through that list by locating the sender's page, parsed from the control's Name.
 * PageJump then turns a PageType into a new page control. The UMSIR, UMSIRBZ and UMSHY properties
 * return a fresh page list but also set UpdateHelper.category and seed the Program/Category and
 * Server/Url settings, so reading them has side effects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ELDANOR.IR.Startup.Enums;
using ELDANOR.IR.Startup.Master;
using ELDANOR.IR.Startup.UC;

namespace ELDANOR.IR.Startup.Helpers
{
    /// <summary>
    /// 安装排序
    /// </summary>
    public class InstallSort
    {
        /// <summary>
        /// Single-page sequences holding only the compression page or only the extraction page.
        /// </summary>
        private readonly static List<PageType> OptionZIP = new List<PageType>()
        {
            PageType.UCZIP
        };

        private readonly static List<PageType> OptionUnZIP = new List<PageType>()
        {
            PageType.UCUnZIP
        };

        #region 安装-更新首先页面

        /// <summary>
        /// Sequence for a manual upgrade: UCUpdateEx first, then UCUpdate, ending on RunProgram,
        /// for which PageJump has no case and returns null.
        /// </summary>
        private readonly static List<PageType> OptionUpdate = new List<PageType>
        {
            PageType.UCUpdateEx,
            PageType.UCUpdate,
            PageType.RunProgram,
        };

        /// <summary>
        /// Upgrade sequence on an automated machine, which skips UCUpdateEx.
        /// </summary>
        private readonly static List<PageType> AutoOptionUpdate = new List<PageType>
        {
            PageType.UCUpdate,
            PageType.RunProgram,
        };

        #endregion

        /// <summary>
        /// 首次安装 - 下一步 - 直接跳转到下一个页面
        /// </summary>
        private readonly static List<PageType> OptionTwo = new List<PageType>()
        {
            PageType.UCIntroduce,
            PageType.UCAgreement,
            PageType.UCLicense,
            PageType.UCInstallType,
            PageType.UCUpdate,
            PageType.UCFinish
        };

        /// <summary>
        /// Null until the first read or an explicit assignment.
        /// </summary>
        private static List<PageType> _CurrentOption;

        public static List<PageType> CurrentOption
        {
            get
            {
                // First read falls back to UMSIR, which also runs that property's category and INI
                // writes.
                if (_CurrentOption == null)
                {
                    _CurrentOption = UMSIR;
                }
                return _CurrentOption;
            }
            set
            {
                _CurrentOption = value;
            }
        }

        private static ServerType _CurrentServer = ServerType.WebServer;

        public static ServerType CurrentServer
        {
            get
            {
                return _CurrentServer;
            }
            set
            {
                _CurrentServer = value;
            }
        }

        public static PageType GetPage
        {
            get
            {
                // Outside a first install, the saved CustomPath is copied into InitCustomPath
                // before the page is chosen.
                if (!FormHelper.IsFirstInstall)
                {
                    UpdateHelper.InitCustomPath = UpdateHelper.CustomPath;
                }

                // Every branch below overwrites this starting value.
                PageType page = PageType.UCProgramSetting;
                if (FormHelper.IsFirstInstall)
                {
                    page = CurrentOption[0];
                }
                else if (FormHelper.IsUpgrade)
                {
                    // Both upgrade branches replace CurrentOption, so later NextPage and BackPage
                    // calls walk the update sequence instead.
                    if (UpdateHelper.IsAutoMachine)
                    {
                        CurrentOption = AutoOptionUpdate;
                        page = CurrentOption[0];
                    }
                    else
                    {
                        CurrentOption = OptionUpdate;
                        page = CurrentOption[0];
                    }
                }
                else
                {
                    // Neither a first install nor an upgrade: the flow goes straight to running
                    // the program.
                    page = PageType.RunProgram;
                }
                return page;
            }
        }

        public static PageType NextPage(Object sender)
        {
            var uc = (UCMaster)sender;
            // Page identity comes from the control's Name through EnumExtensionHelper, so a page
            // control's Name has to match its PageType value.
            var page = EnumExtensionHelper.FromEnumValue<PageType>(uc.Name);

            //单机版
            if (page == PageType.UCInstallType)
            {
                // Searches child controls recursively for the "rBtnCustom" radio button.
                var find = uc.Controls.Find("rBtnCustom", true);
                if (find.Length > 0)
                {
                    var rbtnCustom = find[0] as System.Windows.Forms.RadioButton;
                    // If the custom option exists and is unchecked, page moves to the entry after
                    // UCInstallType, so the final lookup returns the entry after that and one page
                    // is skipped; if it is checked or missing, nothing is skipped.
                    if (rbtnCustom != null && !rbtnCustom.Checked)
                    {
                        //当前页面类型UCLocation - 自定义路径 - 当前页面类型UCLocation
                        page = CurrentOption.Skip(CurrentOption.FindIndex(x => x == page) + 1).Take(1).FirstOrDefault();
                    }
                }
            }

            // A page not in the list gives index -1, so Skip(0) returns the first page; past the
            // last entry FirstOrDefault returns the enum's default value.
            int index = CurrentOption.FindIndex(x => x == page);
            return CurrentOption.Skip(index + 1).Take(1).FirstOrDefault();
        }

        public static PageType BackPage(Object sender)
        {
            UCMaster uc = (UCMaster)sender;

            int index = CurrentOption.FindIndex(x => x == EnumExtensionHelper.FromEnumValue<PageType>(uc.Name));

            // On the first page index is 0 and Skip(-1) keeps the whole list, so Back returns the
            // first page itself.
            var page = CurrentOption.Skip(index - 1).Take(1).FirstOrDefault();
            // UCLocation is stepped over on the way back unless a custom path was chosen.
            if (page == PageType.UCLocation && !UpdateHelper.IsCustomPath)
            {
                page = CurrentOption.Skip(CurrentOption.FindIndex(x => x == page) - 1).Take(1).FirstOrDefault();
            }
            return page;
        }

        public static bool BackIsVisible(UCMaster uc)
        {
            int index = CurrentOption.FindIndex(x => x == EnumExtensionHelper.FromEnumValue<PageType>(uc.Name));

            // Only the first page of the current sequence hides Back; a page missing from the list
            // (index -1) still shows it.
            if (index == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a new control on each call; any PageType without a case here, such as
        /// RunProgram, gives null.
        /// </summary>
        public static UCMaster PageJump(PageType page)
        {
            UCMaster item = null;
            switch (page)
            {
                case PageType.UCAgreement:
                    item = new UCAgreement();
                    break;
                case PageType.UCLicense:
                    item = new UCLicense();
                    break;
                case PageType.UCUpdate:
                    item = new UCUpdate();
                    break;
                case PageType.UCZIP:
                    item = new UCZIP();
                    break;
                case PageType.UCUnZIP:
                    item = new UCUnZIP();
                    break;
                case PageType.UCIntroduce:
                    item = new UCIntroduce();
                    break;
                case PageType.UCUpdateEx:
                    item = new UCUpdateEx();
                    break;
                case PageType.UCFinish:
                    item = new UCFinish();
                    break;
                case PageType.UCCompon:
                    item = new UCCompon();
                    break;
                case PageType.UCLocation:
                    item = new UCLocation();
                    break;
                case PageType.UCInstallType:
                    item = new UCInstallType();
                    break;
                case PageType.UCProgramSetting:
                    item = new UCProgramSetting();
                    break;
            }

            return item;
        }

        public static List<PageType> UMSIR
        {
            get
            {
                #region ELDANOR
                // UpdateHelper.category is always set to IRProline here, but IniSetReadValue
                // writes Program/Category only when the stored value is empty, so an existing
                // category in the file is kept.
                UpdateHelper.category = UploadCategory.IRProline.ToString();
                IniHelper.IniSetReadValue("Program", "Category", UpdateHelper.category);

                // Seeds the server address into Server.ini only when [Server] Url is empty.
                IniHelper.IniSetReadValue("Server", "Url", "http://updates.example/", "Server");
                #endregion

                // A new list is built on every read, so changes to a returned list do not affect
                // later reads.
                List<PageType> lst = new List<PageType>()
                {
                    PageType.UCProgramSetting,
                    PageType.UCIntroduce,
                    PageType.UCAgreement,
                    PageType.UCLicense,
                    PageType.UCUpdate,
                    PageType.UCFinish
                };
                return lst;
            }
        }

        public static List<PageType> UMSIRBZ
        {
            get
            {
                #region UMS中韩
                UpdateHelper.category = UploadCategory.BZProline.ToString();
                IniHelper.IniSetReadValue("Program", "Category", UpdateHelper.category);

                IniHelper.IniSetReadValue("Server", "Url", "http://10.130.79.131:3131/", "Server");
                #endregion

                // The icon is downloaded only when Images/Logo.ico is missing under copyPath.
                if (!File.Exists(UpdateHelper.copyPath + "/Images/Logo.ico"))
                {
                    ZipHelper.DownloadFile($"{UpdateHelper.SystemUrl}/{UpdateHelper.category}/Logo.ico", "Logo.ico");
                    // The download is expected to land in FormHelper.RootDirectory; only if it
                    // appears there is it moved into Images and recorded as [Install] Icon in
                    // Install.ini.
                    if (File.Exists(FormHelper.RootDirectory + "/Logo.ico"))
                    {
                        if (!Directory.Exists(UpdateHelper.copyPath + "/Images"))
                        {
                            Directory.CreateDirectory(UpdateHelper.copyPath + "/Images");
                        }
                        File.Move(FormHelper.RootDirectory + "/Logo.ico", UpdateHelper.copyPath + "/Images/Logo.ico");
                        IniHelper.IniWriteValue("Install", "Icon", "Images\\Logo.ico", "Install");
                    }
                }

                List<PageType> lst = new List<PageType>()
                {
                    PageType.UCProgramSetting,
                    PageType.UCIntroduce,
                    PageType.UCAgreement,
                    PageType.UCLicense,
                    PageType.UCUpdate,
                    PageType.UCFinish
                };
                return lst;
            }
        }

        /// <summary>
        /// 自动化客户端
        /// </summary>
        public static List<PageType> UMSHY
        {
            get
            {
                #region UMSHY
                // Same pattern as UMSIR with the HYProline category.
                UpdateHelper.category = UploadCategory.HYProline.ToString();
                IniHelper.IniSetReadValue("Program", "Category", UpdateHelper.category);

                IniHelper.IniSetReadValue("Server", "Url", "http://updates.example/", "Server");
                #endregion

                List<PageType> lst = new List<PageType>()
                {
                    PageType.UCProgramSetting,
                    PageType.UCIntroduce,
                    PageType.UCAgreement,
                    PageType.UCLicense,
                    PageType.UCUpdate,
                    PageType.UCFinish
                };
                return lst;
            }
        }
    }
}
