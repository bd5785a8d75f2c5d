/*
 * The wizard's pages. Each member's AttributeEx value is the page control's Name, which
 * InstallSort reads back with FromEnumValue; its description is the page title that
 * LanguageHelper registers under the same code. CloseProgram is the default value, which
 * InstallSort.NextPage returns past the last page.
 */
namespace ELDANOR.IR.Startup.Helpers
{
    public enum PageType
    {
        [AttributeEx("CloseProgram", "关闭窗体")]
        CloseProgram,
        [AttributeEx("RunProgram", "运行程序")]
        RunProgram,
        [AttributeEx("UCProgramSetting", "程序配置")]
        UCProgramSetting,
        [AttributeEx("UCIntroduce", "介绍页")]
        UCIntroduce,
        [AttributeEx("UCAgreement", "许可证协议")]
        UCAgreement,
        [AttributeEx("UCLicense", "License校验")]
        UCLicense,
        [AttributeEx("UCCompon", "自定义组件")]
        UCCompon,
        [AttributeEx("UCInstallType", "安装类型")]
        UCInstallType,
        [AttributeEx("UCLocation", "安装路径")]
        UCLocation,
        [AttributeEx("UCUpdateEx", "更新")]
        UCUpdateEx,
        [AttributeEx("UCUpdate", "软件更新")]
        UCUpdate,
        [AttributeEx("UCFinish", "安装完成")]
        UCFinish,
        [AttributeEx("UCZIP", "压缩升级包")]
        UCZIP,
        [AttributeEx("UCUnZIP", "解压升级包")]
        UCUnZIP,
    }
}
