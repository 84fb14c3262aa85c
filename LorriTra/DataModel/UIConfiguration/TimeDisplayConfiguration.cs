using System;
using UnityEngine;

namespace LorriTra.DataModel.UIConfiguration
{
    /// <summary>
    /// One TimeDisplay.uiux row: for a context, the I18N key of the format used for times near
    /// threshold (in seconds).
    /// </summary>
    [Serializable]
    public class TimeDisplayConfiguration
    {
        public enum Context
        {
            OTHER,
            Gift
        }

        [SerializeField]
        private Context m_Context;

        [SerializeField]
        private int m_Threshold;

        [SerializeField]
        private string m_Format;

        public Context context { get { return m_Context; } }

        public int threshold { get { return m_Threshold; } }

        public string format { get { return m_Format; } }

        public static implicit operator bool(TimeDisplayConfiguration exists)
        {
            return exists != null;
        }
    }
}
