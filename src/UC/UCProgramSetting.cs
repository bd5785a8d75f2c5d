/*
 * Installer step where the user enters the server address and picks Chinese or English. The Next
 * handler normalizes the address and writes it and the language to the INI file. When exactly one
 * install option is set, it loads the client entity to set the category, page list and server
 * type. It then checks that the server answers before Btn_Refresh and Btn_Click advance. Changing
 * the language radio saves the choice at once and reruns InitialLanguage to retranslate the
 * labels.
 */
using System;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Master;
using ELDANOR.IR.Startup.Models;
using ELDANOR.IR.Startup.Properties;

namespace ELDANOR.IR.Startup.UC {
    public partial class UCProgramSetting : UCMaster {

        public UCProgramSetting() {
            // The designer checks RbtnChinese. Checking English here unchecks it, and that fires
            // Rbtn_CheckedChanged, which saves en-US and relabels the page.
            InitializeComponent();
            if (LanguageHelper.CurrentLanguage == "en-US") {
                RbtnEnglish.Checked = true;
                RbtnChinese.Checked = false;
            } else {
                RbtnChinese.Checked = true;
                RbtnEnglish.Checked = false;
            }

            // A stored address, if any, replaces the designer's default text.
            string url = UpdateHelper.SystemUrl;
            if (!string.IsNullOrEmpty(url)) {
                txtServer.Text = url;
            }

        }
        protected override void InitialLanguage() {
            base.InitialLanguage();

            // Each key is registered with both translations before the Language lookups below read
            // them back.
            LanguageHelper.AddLanguage("InputCorrectSystemAddress", "请确保输入正确的系统访问地址", "Please make sure to enter the correct system access address");
            LanguageHelper.AddLanguage("InputCompleteSystemAddress", "请输入完整的系统访问地址", "Please enter the complete system access address");
            LanguageHelper.AddLanguage("ProgramEnvironmentConfig", "程序环境配置", "Program environment config");
            LanguageHelper.AddLanguage("PleaseSelectLocaleUsedSoftware", "请输入访问的服务器地址与选择软件使用的语言环境", "Please enter the server address and select the language used by the  software");
            LanguageHelper.AddLanguage("SystemAccessAddress", "系统访问地址(包含http://)：", "System access address (including http://):");
            LanguageHelper.AddLanguage("NotChooseProlineProgram", "未选择客户端程序", "No client program selected");

            this.BtnNextStep.Text = LanguageHelper.Language("NextStep", "下一步");
            this.rtxRemark2.Text = LanguageHelper.Language("ProgramEnvironmentConfig", "程序环境配置");
            this.rtxRemark3.Text = LanguageHelper.Language("PleaseSelectLocaleUsedSoftware", "请输入访问的服务器地址与选择软件使用的语言环境");
            this.rtxRemark.Text = LanguageHelper.Language("SystemAccessAddress", "系统访问地址(包含http://)：");
        }

        private void BtnNextStep_Click(object sender, EventArgs e) {
            string address = txtServer.Text.Trim();
            if (address.ToLower().IndexOf("http://") < 0 && address.ToLower().IndexOf("https://") < 0) {
                if (address.ToLower().IndexOf("http:") < 0 && address.ToLower().IndexOf("https:") < 0) {
                    address = "http://" + address;
                } else {
                    MessageHelper.ELDANORMessageBox("InputCorrectSystemAddress", "请确保输入正确的系统访问地址");
                    return;
                }
            }

            if (!address.EndsWith("/")) {
                address += "/";
            }

            if (address.Length <= 7) {
                MessageHelper.ELDANORMessageBox("InputCompleteSystemAddress", "请输入完整的系统访问地址");
                return;
            }

            // The address is saved before the entity and language steps and written again below,
            // so both writes store the same value.
            IniHelper.IniWriteValue("Server", "Url", address, "Server");

            // With a single option, the client entity supplies the real category, page list and
            // server type. These replace CurrentOption and CurrentServer for the later steps. A
            // null entity returns with no message here.
            if (InstallSort.CurrentOption.Count == 1) {

                ProlineEntity entity = UpdateHelper.GetEntity(this.ParentForm);
                if (entity == null) {
                    return;
                }

                if (entity.Category == null || entity.Pages == null) {
                    MessageHelper.ELDANORMessageBox("ClientConfigFileTypeOrPageError", "客户端配置文件类型或安装页面集合错误");
                    return;
                } else {
                    IniHelper.IniWriteValue("Program", "Category", entity.Category);
                    IniHelper.IniWriteValue("Program", "CurrentServer", entity.ServerCategory.ToString());
                    UpdateHelper.category = entity.Category;
                    InstallSort.CurrentOption = entity.Pages;
                    InstallSort.CurrentServer = entity.ServerCategory;
                }

            }

            // Same language write as Rbtn_CheckedChanged, repeated so the saved choice matches the
            // radios at submit time.
            if (RbtnChinese.Checked) {
                IniHelper.IniWriteValue("Language", "CurrentLanguage", "zh-CN");
                LanguageHelper.CurrentLanguage = "zh-CN";
            } else if (RbtnEnglish.Checked) {
                IniHelper.IniWriteValue("Language", "CurrentLanguage", "en-US");
                LanguageHelper.CurrentLanguage = "en-US";
            }

            IniHelper.IniWriteValue("Server", "Url", address, "Server");

            // Fur servers are checked with a plain HTTP request. Other server types must return a
            // non-empty result from ZipHelper.DownloadFile.
            if (InstallSort.CurrentServer == ServerType.Fur) {
                if (UrlIsExist(address) == false) {
                    MessageHelper.ELDANORMessageBox("InputCorrectSystemAddress", "请确保输入正确的系统访问地址");
                    return;
                }
            } else {
                if (string.IsNullOrEmpty(ZipHelper.DownloadFile(address))) {
                    MessageHelper.ELDANORMessageBox("InputCorrectSystemAddress", "请确保输入正确的系统访问地址");
                    return;
                }
            }
            // Reached only when every check above passed.
            Btn_Refresh();
            Btn_Click(this);
        }


        /// <summary>
        /// Returns true only if a response arrives within 10 seconds. Any exception, including the
        /// WebException raised for an error status, yields false.
        /// </summary>
        private static bool UrlIsExist(string URL) {
            try {
                System.Net.WebRequest request = System.Net.WebRequest.Create(URL);//根据HTML地址建立HTTP请求
                request.Timeout = 10000;//请求10秒超时
                request.GetResponse().Close();//获取HTTP响应
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Wired only to RbtnChinese. Because the two radios share a container, checking either one
        /// changes RbtnChinese, so this runs on both selections.
        /// </summary>
        private void Rbtn_CheckedChanged(object sender, EventArgs e) {
            if (RbtnChinese.Checked) {
                IniHelper.IniWriteValue("Language", "CurrentLanguage", "zh-CN");
                LanguageHelper.CurrentLanguage = "zh-CN";
            } else if (RbtnEnglish.Checked) {
                IniHelper.IniWriteValue("Language", "CurrentLanguage", "en-US");
                LanguageHelper.CurrentLanguage = "en-US";
            }
            Btn_Refresh();
            InitialLanguage();
        }
    }
}
