/*
 * Pairs a value with up to three display labels, and lets a constants class expose its options as
 * public static fields found by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenratra.Core.Utils
{
    public class LabelValuePair<T>
    {
        public T Value { get; }
        public string[] Labels { get; }
        /// <summary>
        /// Missing labels read as empty strings rather than throwing.
        /// </summary>
        public string Label1 => Labels.Any() ? Labels.First() : string.Empty;
        public string Label2 => Labels.Length > 1 ? Labels[1] : string.Empty;
        public string Label3 => Labels.Length > 2 ? Labels[2] : string.Empty;

        public LabelValuePair(T value, params string[] labels)
        {
            this.Value = value;
            this.Labels = labels;
        }

        public override string ToString() => Value?.ToString() ?? string.Empty;

        /// <summary>
        /// 获取指定的标签
        /// </summary>
        /// <typeparam name="CT">常量类</typeparam>
        /// <param name="value">要获取标签的值</param>
        /// <returns>标签</returns>
        public static LabelValuePair<T>? GetLabelValuePair<CT>(T value)
        {
            // Linear scan; the first option whose value Equals the argument wins, and a null
            // argument matches nothing.
            foreach (var result in GetAllOptions<CT>())
            {
                if (value is not null)
                {
                    if (value.Equals(result.Value))
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取所有可用选项
        /// </summary>
        public static IEnumerable<LabelValuePair<T>> GetAllOptions<CT>()
        {
            // Only fields whose declared type is exactly LabelValuePair<T> count, so fields typed
            // as a subclass such as FileSizeUnit are skipped; results are produced lazily as the
            // caller enumerates.
            var fields = typeof(CT).GetFields(BindingFlags.Public | BindingFlags.Static).Where(x => x.FieldType == typeof(LabelValuePair<T>));
            foreach (var field in fields)
            {
                var result = field.GetValue(null) as LabelValuePair<T>;
                if (result is not null)
                {
                    yield return result;
                }
            }
        }
    }
}
