// Stand-in for the Helpshift SDK for Unity (customer-support chat): no chat opens; each request to open the
// conversation with support is counted, for the host and tests to read.
namespace Helpshift
{
    public static class HelpshiftSdk
    {
        /// <summary>How many times the conversation with support was opened.</summary>
        public static int conversationsShown { get; private set; }

        /// <summary>Opens the conversation with support (counted).</summary>
        public static void ShowConversation() => conversationsShown++;

        /// <summary>Host side: back to none opened.</summary>
        public static void Reset() => conversationsShown = 0;
    }
}
