/*
 * Finds a development settings object by reflection and returns the first of its fields that
 * matches a requested type. The static constructor resolves the settings type and its "settings"
 * property getter once. GetSetting calls that getter on m_SettingsObject and scans the fields of
 * the result.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace LorriTra._DevTools
{
    public class DevToolsImpl : IDevTools
    {
        public static readonly Type DevToolsSettingsType;
        public static readonly MethodInfo DevToolsSettingsGetter;

        public const string DevToolsSettingsQualifiedName =
            "LorriTra.DevToolsSettingsObject,Assembly-CSharp";

        private UnityEngine.Object m_SettingsObject;


        static DevToolsImpl()
        {
            // Type.GetType gives null when the type or assembly is absent, and
            // DevToolsSettingsGetter then stays null too.
            DevToolsSettingsType = Type.GetType(DevToolsSettingsQualifiedName);
            if (DevToolsSettingsType != null)
            {
                var prop = DevToolsSettingsType.GetProperty(
                    "settings",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                    );
                if (prop != null)
                {
                    DevToolsSettingsGetter = prop.GetGetMethod();
                }
            }
        }
        
        private object settings
        {
            get
            {
                if (m_SettingsObject != null)
                    return DevToolsSettingsGetter.Invoke(m_SettingsObject, new object[0]);

                return m_SettingsObject;
            }
        }

        /// <summary>
        /// Returns the first instance field, public or not, whose type is assignable to TSetting,
        /// or default when none matches or there is no settings object. GetFields does not
        /// guarantee field order, so with two matching fields which one is returned is unspecified.
        /// </summary>
        public TSetting GetSetting<TSetting>()
        {
            if (settings == null)
            {
                return default(TSetting);
            }

            var st_type = settings.GetType();
            var settingsField = st_type.GetFields(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                );
            for (int i = 0; i < settingsField.Length; i++)
            {
                if (typeof(TSetting).IsAssignableFrom(settingsField[i].FieldType))
                {
                    return (TSetting)settingsField[i].GetValue(settings);
                }
            }

            return default(TSetting);
        }
    }
}
