using System;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// How a court surface is drawn behind the end-of-match screen (a config row).
    /// </summary>
    [Serializable]
    public class TournamentSurfaceSkin
    {
        public string surfaceId = string.Empty;

        public Sprite surfaceBackgroundSprite;

        public Material surfaceSkinnedBarMaterial;

        public static implicit operator bool(TournamentSurfaceSkin exists) { return exists != null; }
    }
}
