/*
 * Keeps two process-wide, string-keyed static caches: one for BaseForm instances and one for
 * arbitrary objects. Both follow the same pattern. Add keeps the first value stored under a name.
 * Get throws when the name is absent, so callers should check with the matching Exist method
 * first. Remove and RemoveAll quietly drop entries. A null name makes the underlying Dictionary
 * throw ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using LANDANEX.Framework.UI.BussinessBaseForm;

namespace LANDANEX.FM.CacheManager
{
    /// <summary>
    /// 客户端缓存管理
    /// </summary>
    public class ClientCacheManager
    {
        /// <summary>
        /// The capacity of 10 is only a starting size; the dictionary grows past it as forms are
        /// added.
        /// </summary>
        private static Dictionary<string, BaseForm> mCacheForms = new Dictionary<string, BaseForm>(10);


        /// <summary>
        /// Key:formName
        /// </summary>
        private static Dictionary<string, BaseForm> CacheForms
        {
            get { return ClientCacheManager.mCacheForms; }
            set { ClientCacheManager.mCacheForms = value; }
        }

        private static Dictionary<string, object> mCacheObject = new Dictionary<string, object>(10);

        /// <summary>
        /// Key:objectName
        /// </summary>
        public static Dictionary<string, object> CacheObject
        {
            get { return ClientCacheManager.mCacheObject; }
            // The public setter swaps in a whole new map, and every object method reads through
            // this property, so later calls see only the replacement's entries.
            set { ClientCacheManager.mCacheObject = value; }
        }

        #region 缓存表单

        /// <summary>
        /// 是否存在cacheForm
        /// </summary>
        public static bool ExistCacheForm(String formName)
        {
            return CacheForms.ContainsKey(formName);
        }

        /// <summary>
        /// 添加缓存form
        /// </summary>
        public static void AddCacheForm(String formName, BaseForm baseForm)
        {
            // A duplicate formName is ignored and the first form stays cached; to replace one,
            // call RemoveCacheForm first.
            if (!ExistCacheForm(formName)) {
                CacheForms.Add(formName, baseForm);
            }
        }

        /// <summary>
        /// 根据formName获取CacheForm
        /// </summary>
        public static BaseForm GetCacheForm(String formName)
        {
            // The indexer throws KeyNotFoundException for an unknown name rather than returning
            // null.
            return CacheForms[formName];
        }

        /// <summary>
        /// 根据Key值 移除相应的窗体
        /// </summary>
        public static void RemoveCacheForm(String formName)
        {
            if (ExistCacheForm(formName)) {
                CacheForms.Remove(formName);
            }
        }

        /// <summary>
        /// 移除全部缓存窗体
        /// </summary>
        public static void RemoveAllCacheForm()
        {
            CacheForms.Clear();
        }
        #endregion

        #region 缓存对象

        /// <summary>
        /// 是否存在cacheObject
        /// </summary>
        public static bool ExistCacheObject(String objectName)
        {
            return CacheObject.ContainsKey(objectName);
        }

        /// <summary>
        /// 添加缓存object
        /// </summary>
        public static void AddCacheObject(String objectName, Object cacheObject)
        {
            // Same first-wins rule as forms: adding "A" twice keeps the first value.
            if (!ExistCacheObject(objectName)) {
                CacheObject.Add(objectName, cacheObject);
            }
        }

        /// <summary>
        /// 根据objectName获取CacheObject
        /// </summary>
        public static object GetCacheObject(String objectName)
        {
            // Throws KeyNotFoundException when absent; it returns null only if null itself was
            // stored.
            return CacheObject[objectName];
        }

        /// <summary>
        /// 根据Key值 移除相应的缓存对象
        /// </summary>
        public static void RemoveCacheObject(String objectName)
        {
            // An unknown name is a no-op.
            if (ExistCacheObject(objectName)) {
                CacheObject.Remove(objectName);
            }
        }

        /// <summary>
        /// 移除全部缓存对象
        /// </summary>
        public static void RemoveAllCacheObject()
        {
            CacheObject.Clear();
        }
        #endregion
    }
}
