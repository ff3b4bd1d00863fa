/*
 * Lets a constants class list its public static LabelValuePair fields or look one up by value,
 * getting null when none matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace Fenratra.Core.Utils
{
    public abstract class ConstBase<TConst, TValueType>
    {
        public static List<LabelValuePair<TValueType>> GetAll() => LabelValuePair<TValueType>.GetAllOptions<TConst>().ToList();
        public static LabelValuePair<TValueType> GetByValue(TValueType value) => LabelValuePair<TValueType>.GetLabelValuePair<TConst>(value);
    }
}
