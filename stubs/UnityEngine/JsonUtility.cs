// Stand-in for the Unity engine (UnityEngine.dll): JsonUtility over the stand-in's JSON reader (JsonAssets). Not Unity's code.
namespace UnityEngine
{
    public static class JsonUtility
    {
        /// <summary>Sets the members the JSON names on objectToOverwrite; the others keep their values.</summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite) => JsonAssets.Overwrite(json, objectToOverwrite);
    }
}
