/*
 * Plain classes that Json.NET fills from the analysis answer's JSON, one per part of
 * CognitiveServicesResult, with the lowercase property names serving as the JSON keys.
 */
using System.Collections.Generic;

namespace CognitiveDemo
{
    // The parts of CognitiveServicesResult, named as the service's JSON names them.
    public class Category { public string name { get; set; } }

    public class Adult
    {
        /// <summary>
        /// A flag missing from the JSON stays false.
        /// </summary>
        public bool isAdultContent { get; set; }
        public bool isRacyContent { get; set; }
    }

    public class Tag { public string name { get; set; } }

    /// <summary>
    /// Stays null when the JSON has no captions array.
    /// </summary>
    public class Description { public List<Caption> captions { get; set; } }

    public class Caption { public string text { get; set; } }

    public class Metadata
    {
        /// <summary>
        /// Missing sizes stay 0.
        /// </summary>
        public int width { get; set; }
        public int height { get; set; }
        public string format { get; set; }
    }

    public class Face
    {
        public int age { get; set; }
        public string gender { get; set; }
    }

    public class Color
    {
        public string dominantColorForeground { get; set; }
        public string dominantColorBackground { get; set; }
    }

    public class ImageType
    {
        /// <summary>
        /// Kept as the numbers the service sends, and the full-answer test shows 1 and 2 displayed
        /// unchanged.
        /// </summary>
        public int clipArtType { get; set; }
        public int lineDrawingType { get; set; }
    }
}
