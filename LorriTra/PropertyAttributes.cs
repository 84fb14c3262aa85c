/*
 * Declares attributes that mark serialized fields or classes for special handling; each one only
 * stores its constructor arguments for the code that reads it. The PropertyAttribute-based ones
 * also carry Unity's drawing order, while ScriptOrderAttribute is a plain class attribute holding
 * a single integer.
 */
using System;
using UnityEngine;

namespace LorriTra
{
    public class DescriptionAttribute : PropertyAttribute
    {
        [SerializeField]
        private string m_Message;
        /// <summary>
        /// The message can be changed after construction, unlike the data in the other attributes
        /// here.
        /// </summary>
        public string message {
            get {
                return m_Message;
            }
            set {
                m_Message = value;
            }
        }

        public DescriptionAttribute(string message, int order = 0)
        {
            m_Message = message;
            // order is the inherited PropertyAttribute field that sorts several drawers on the
            // same field; it defaults to 0.
            this.order = order;
        }
    }

    /// <summary>
    /// Carries no data; only its presence on a field matters.
    /// </summary>
    public class MaskEnum : PropertyAttribute
    {
        public MaskEnum()
        { }
    }

    public class RestrictWithComponentAttribute : PropertyAttribute
    {
        /// <summary>
        /// Holds the component Type given at construction; there is no setter, so it is fixed for
        /// each use of the attribute.
        /// </summary>
        Type m_RestrictedType;
        public Type restrictedType {
            get {
                return m_RestrictedType;
            }
        }


        public RestrictWithComponentAttribute(Type type)
        {
            m_RestrictedType = type;
        }
    }

    /// <summary>
    /// Only one per class, and subclasses inherit it.
    /// </summary>
    [AttributeUsage( AttributeTargets.Class, AllowMultiple = false, Inherited = true )]
    public class ScriptOrderAttribute : Attribute
    {
        [SerializeField]
        private int m_ScriptOrder;
        public int scriptOrder {
            get {
                return m_ScriptOrder;
            }
        }


        public ScriptOrderAttribute(int scriptOrder)
        {
            m_ScriptOrder = scriptOrder;
        }
    }

    /// <summary>
    /// Carries no data; only its presence on a field matters.
    /// </summary>
    public class SortingLayerAttribute : PropertyAttribute
    {
        public SortingLayerAttribute()
        { }
    }

    [AttributeUsage( AttributeTargets.Field, AllowMultiple = false, Inherited = true )]
    public class StringEnumAttribute : PropertyAttribute
    {
        [SerializeField]
        private string[] m_Values;
        public string[] values {
            get {
                return m_Values;
            }
        }

        [SerializeField]
        private string[] m_DisplayedValues;
        public string[] displayedValues {
            get {
                return m_DisplayedValues;
            }
        }

        /// <summary>
        /// With the params form, the same array serves as both stored values and displayed labels,
        /// so each label equals its value.
        /// </summary>
        public StringEnumAttribute(params string[] values)
        {
            m_Values = values;
            m_DisplayedValues = values;
        }

        /// <summary>
        /// Labels pair with values by index; the two arrays are stored as given.
        /// </summary>
        public StringEnumAttribute(string[] values, string[] displayedValues)
        {
            m_Values = values;
            m_DisplayedValues = displayedValues;
        }
    }

    /// <summary>
    /// Carries no data; only its presence on a field matters.
    /// </summary>
    public class TagAttribute : PropertyAttribute
    {
        public TagAttribute()
        { }
    }
}
