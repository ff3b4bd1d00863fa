/*
 * Stamps audit fields on an entity by reflecting on property names; BaseEntity declares those
 * fields.
 */
using Fenratra.Core.Models;
using System;
using System.ComponentModel;
using System.Reflection;

namespace Fenratra.Core.Utils
{
    public class EntityUtils
    {
        /// <summary>
        /// A model lacking any named property makes GetProperty return null and SetValue throw
        /// NullReferenceException; a null model returns at once.
        /// </summary>
        public static void SetCommon(object? model, UserInfo user, UpdateType updateType)
        {
            if (model == null)
            {
                return;
            }

            var utcNow = DateTimeUtils.Now;
            var type = model.GetType();


            // Every update type stamps the updater and time; Insert also sets the creator, the
            // same timestamp and DeleteFlag "N", while Delete only sets DeleteFlag to "Y".
            type.GetProperty("UpdateUser").SetValue(model, user.AccountId);
            type.GetProperty("UpdatedDateTime").SetValue(model, utcNow);
            if (updateType == UpdateType.Insert)
            {
                type.GetProperty("CreateUser").SetValue(model, user.AccountId);
                type.GetProperty("CreateDateTime").SetValue(model, utcNow);
                type.GetProperty("DeleteFlag").SetValue(model, "N");

            }
            else if (updateType == UpdateType.Delete)
            {
                type.GetProperty("DeleteFlag").SetValue(model, "Y");
            }
        }
    }

    public class BaseEntity
    {
        [DisplayName("删除标志")]
        public string DeleteFlag { get; set; }
        [DisplayName("创建日期")]
        public DateTime? CreateDateTime { get; set; }
        [DisplayName("创建者")]
        public string CreateUser { get; set; }
        [DisplayName("更新日期")]
        public DateTime? UpdatedDateTime { get; set; }
        [DisplayName("更新者")]
        public string UpdateUser { get; set; }
    }
}
