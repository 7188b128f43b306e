/*
 * Extends ShowOptions with a single gamerSid string property, marked obsolete so every use of it
 * raises a build warning.
 */
using System;

namespace UnityEngine.Advertisements.Optional
{
    public class ShowOptionsExtended : ShowOptions
    {
        [Obsolete("Please use gamerSid on ShowOptions instead of ShowOptionsExtended")]
        public string gamerSid { get; set; }
    }
}
