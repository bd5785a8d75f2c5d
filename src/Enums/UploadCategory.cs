/*
 * Lists the product categories. Each member's AttributeEx value repeats its name, so FromEnumValue
 * turns a category string such as "MTProline" back into the member.
 */
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Enums
{
    /// <summary>
    /// 产品类别，AttributeEx的值为类别名称
    /// </summary>
    public enum UploadCategory
    {
        [AttributeEx("IRProline", "ELDANOR 自动化采集客户端")]
        IRProline,
        [AttributeEx("HYProline", "自动化采集客户端")]
        HYProline,
        [AttributeEx("MTProline", "MT采集客户端")]
        MTProline,
        [AttributeEx("BZProline", "自动化采集客户端")]
        BZProline,
        [AttributeEx("ELDANORProline4", "ELDANOR Proline")]
        ELDANORProline4,
    }
}
