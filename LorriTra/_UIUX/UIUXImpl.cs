/*
 * Formats time spans as text using per-context rules from a configuration asset, and can swap that
 * asset for one loaded from an AssetBundle. TimeSpanToSmartString rounds the span up to whole
 * seconds, picks the rule whose threshold is nearest for the given context and looks its format up
 * through I18N. Format then fills the placeholders {0} seconds, {1} minutes, {2} hours and {3}
 * days. On request, Format first rebuilds the format without the placeholders whose value is zero,
 * using ParseTimeFormat to cut it into per-placeholder pieces.
 */
using LorriTra.DataModel.UIConfiguration;
using System;
using System.Text;
using UnityEngine;

namespace LorriTra._UIUX
{
    [Serializable]
    public class UIUXImpl : IUIUX
    {
        /// <summary>
        /// Serialized so the hosting component can assign a default; LoadBundle replaces it.
        /// </summary>
        [SerializeField]
        private UIUXConfigurationObject m_Configuration = null;

        #region IUIUX Implementation

        public void LoadBundle(AssetBundle bundle)
        {
            if(bundle == null)
            {
                return;
            }

            // Loaded by a fixed asset name; an asset of another type fails the cast with
            // InvalidCastException.
            var configurationObject = ( UIUXConfigurationObject ) bundle.LoadAsset( "Default.uiux.asset" );
            if(configurationObject == null)
            {
                Debug.LogError( "GameConfigurationImpl> Could not load asset Default.uiux.asset from " + bundle.name );
                // A missing asset leaves the previous configuration in place.
                return;
            }

            m_Configuration = configurationObject;
        }

        public string TimeSpanToSmartString(TimeSpan timeSpan, TimeDisplayConfiguration.Context context, bool discardZeroValuesInTimeString)
        {
            //Find the nearest matching confirguration
            if(!m_Configuration || m_Configuration.timeDisplayConfigurations == null)
            {
                return string.Empty;
            }

            TimeDisplayConfiguration aboveConfiguration = null;
            TimeDisplayConfiguration belowConfiguration = null;
            TimeSpan timeToDisplay = new TimeSpan();

            // Any millisecond part rounds up by one second: 59.2 s becomes 60.2 s, which shows as
            // 1 minute 0 seconds, and 0.2 s shows as 1 second.
            if(timeSpan.Milliseconds == 0)
            {
                timeToDisplay = TimeSpan.FromSeconds(timeSpan.TotalSeconds);
            }
            else
            {
                timeToDisplay = TimeSpan.FromSeconds(timeSpan.TotalSeconds + 1);
            }

            //we don't want to display milliseconds
            int totalSeconds = (int)timeToDisplay.TotalSeconds;

            // An exact threshold match wins; otherwise the nearest threshold above is preferred,
            // and the nearest one below is used only when no threshold lies above.
            FindConfigurationsFor(context, totalSeconds, out belowConfiguration, out aboveConfiguration);

            if(aboveConfiguration)
            {
                string format = I18N.GetFormat(aboveConfiguration.format);
                return Format(context, format, timeToDisplay, discardZeroValuesInTimeString);
            }
            else if(belowConfiguration)
            {
                string format = I18N.GetFormat(belowConfiguration.format);
                return Format(context, format, timeToDisplay, discardZeroValuesInTimeString);
            }

            return string.Empty;
        }

        #endregion IUIUX Implementation

        /// <summary>
        /// The Gift context folds days into hours, so 1 day 3 hours shows as 27 hours, and that
        /// total is also what the zero check tests.
        /// </summary>
        private string Format(TimeDisplayConfiguration.Context context, string format, TimeSpan displayOnlyTimeSpan, bool discardZeroValuesInTimeString)
        {
            int hours = displayOnlyTimeSpan.Hours;
            if(context == TimeDisplayConfiguration.Context.Gift)
            {
                //For gifts, we never want to floor to display only days.
                hours += displayOnlyTimeSpan.Days * 24;
            }

            string result = format;

            if(discardZeroValuesInTimeString)
            {
                // Pieces are indexed by placeholder digit, which matches the order of
                // formatValues: seconds, minutes, hours, days.
                string[] formatStrings = ParseTimeFormat(format);
                var formatValues = new int[] { displayOnlyTimeSpan.Seconds, displayOnlyTimeSpan.Minutes, hours, displayOnlyTimeSpan.Days };
                var builder = new StringBuilder();

                //Check the time format to find it it contains the value we want to discard (0)
                for(int i = formatStrings.Length - 1; i >= 0; i--)
                {
                    // Pieces are appended from days down to seconds, whatever their order in the
                    // format, and if every value is zero the result is empty. Example: '{3}d {2}h
                    // {1}m {0}s' with 0 d 2 h 0 m 5 s becomes '{2}h {0}s', printed as '2h 5s'.
                    if(formatValues[ i ] != 0)
                    {
                        builder.Append( formatStrings[ i ] );
                    }
                }

                result = builder.ToString();
            }

            return string.Format( result, displayOnlyTimeSpan.Seconds, displayOnlyTimeSpan.Minutes, hours, displayOnlyTimeSpan.Days );
        }

        //date: {3}{2:00}:{1:00}:{0:00}
        private string[] ParseTimeFormat(string format)
        {
            // Each piece runs from one '{' to the next, or to the end, and goes into the slot
            // named by the digit after its '{'; text before the first '{' is dropped, and unused
            // slots stay empty strings.
            var times = new string[ 4 ];

            for(int i = 0; i < 4; i++)
            {
                times[ i ] = string.Empty;
            }

            //determine which format we want to display the time in
            int index = 0;
            int startIndex = -1;
            int position = -1;
            string result = string.Empty;

            for(index = 0; index < format.Length; index++)
            {
                if(format[ index ].Equals( '{' ))
                {
                    if(startIndex != -1)
                    {
                        //we already have a startpoint
                        result = format.Substring( startIndex, index - startIndex );
                        // Only the one character after '{' is read, so placeholders must be {0} to
                        // {3}; anything else indexes outside the four slots and throws.
                        position = ( int ) char.GetNumericValue( result[ 1 ] );
                        times[ position ] = result;
                    }

                    startIndex = index;
                }
            }

            // Stores the last piece; a format with no '{' leaves startIndex at -1, and Substring
            // throws ArgumentOutOfRangeException.
            result = format.Substring( startIndex, index - startIndex );
            position = ( int ) char.GetNumericValue( result[ 1 ] );
            times[ position ] = result;

            return times;
        }

        /// <summary>
        /// Scans the rules for the context once. An exact threshold match fills both outputs and
        /// stops; otherwise below gets the largest threshold under totalSeconds and above the
        /// smallest one over it, with the first rule kept on ties. Example: thresholds 60, 3600 and
        /// 86400 with 120 s give below 60 and above 3600; 100000 s gives only below 86400.
        /// </summary>
        private void FindConfigurationsFor(
            TimeDisplayConfiguration.Context context,
            int totalSeconds,
            out TimeDisplayConfiguration belowConfiguration,
            out TimeDisplayConfiguration aboveConfiguration)
        {
            int minTimeBelow = int.MaxValue;
            int minTimeAbove = int.MaxValue;

            belowConfiguration = null;
            aboveConfiguration = null;

            for(int i = 0; i < m_Configuration.timeDisplayConfigurations.Length; i++)
            {
                var configuration = m_Configuration.timeDisplayConfigurations[ i ];
                if(configuration.context != context)
                {
                    continue;
                }

                int delta = 0;

                if(configuration.threshold == totalSeconds)
                {
                    //time to deadline matches exactly a configuration, we can display this one
                    aboveConfiguration = configuration;
                    minTimeAbove = 0;

                    belowConfiguration = configuration;
                    minTimeBelow = 0;
                    break;
                }
                else if(configuration.threshold < totalSeconds)
                {
                    //deadline is above the threshold
                    delta = totalSeconds - configuration.threshold;
                    if(delta < minTimeBelow)
                    {
                        minTimeBelow = delta;
                        belowConfiguration = configuration;
                    }
                }
                else if(configuration.threshold > totalSeconds)
                {
                    //deadline is below the threshold
                    delta = configuration.threshold - totalSeconds;
                    if(delta < minTimeAbove)
                    {
                        minTimeAbove = delta;
                        aboveConfiguration = configuration;
                    }
                }
            }
        }
    }
}
