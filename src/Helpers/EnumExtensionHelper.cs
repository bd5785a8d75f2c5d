/*
 * Maps enum members to and from the command string and description stored on them with
 * AttributeEx, by reading the attributes of the enum's fields through reflection.
 */
using System;
using System.Linq;
using System.Reflection;

namespace ELDANOR.IR.Startup.Helpers
{
    public static class EnumExtensionHelper
    {
        /// <summary>
        /// 根据命令值获取对应的枚举
        /// </summary>
        public static T FromEnumValue<T>(this string description) where T : struct
        {
            // Returns the first declared member whose AttributeEx Value matches description,
            // ignoring case; First throws InvalidOperationException when no member matches.
            return (T)typeof(T).GetFields().First(f => f.GetCustomAttributes<AttributeEx>().Any(a => a.Value.Equals(description, StringComparison.OrdinalIgnoreCase))).GetValue(null);
        }

        public static string GetDescriptionByCommand(this Enum em)
        {
            // A value that is not a single named member, such as a flags combination or an
            // undefined number, has no field with that name and gives an empty string.
            var field = em.GetType().GetField(em.ToString());
            if (field == null)
            {
                return "";
            }

            var objs = field.GetCustomAttributes(typeof(AttributeEx), false);    //获取描述属性  
            var description = string.Empty;

            // If several AttributeEx are present the last one read wins; with none the result is
            // empty.
            foreach (var obj in objs)
            {
                description = ((AttributeEx)obj).Descript;
            }

            return description;
        }

        public static string GetCommand(this object em)
        {
            // Same lookup as GetDescriptionByCommand but returns Value; em must not be null.
            var field = em.GetType().GetField(em.ToString());
            if (field == null)
            {
                return "";
            }

            var objs = field.GetCustomAttributes(typeof(AttributeEx), false);    //获取描述属性  
            var description = string.Empty;

            foreach (var obj in objs)
            {
                description = ((AttributeEx)obj).Value;
            }

            return description;
        }

    }
    [AttributeUsage(AttributeTargets.All)]
    public class AttributeEx : Attribute
    {
        public string Descript { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// The constructor does not set EnumValue.
        /// </summary>
        public int EnumValue { get; set; }

        public AttributeEx(string value, string description)
        {
            this.Descript = description;
            this.Value = value;
        }
    }
}
