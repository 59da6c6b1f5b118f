/*
 * Bit flags that control how a speech voice speaks text; TypeIdentifier lets this enum match the
 * COM type by identifier and name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace SpeechLib
{
    [TypeIdentifier("c866ca3a-32f7-11d2-9602-00c04f8ee628", "SpeechLib.SpeechVoiceSpeakFlags")]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2,
        SVSFIsFilename = 4,
        SVSFIsXML = 8,
        SVSFIsNotXML = 0x10,
        SVSFPersistXML = 0x20,
        SVSFNLPSpeakPunc = 0x40,
        SVSFParseSapi = 0x80,
        SVSFParseSsml = 0x100,
        SVSFParseAutodetect = 0,
        SVSFNLPMask = 0x40,
        /// <summary>
        /// 0x180 is SVSFParseSapi | SVSFParseSsml (0x80 | 0x100); -512 below is ~0x1ff, every bit
        /// outside SVSFVoiceMask.
        /// </summary>
        SVSFParseMask = 0x180,
        SVSFVoiceMask = 0x1ff,
        SVSFUnusedFlags = -512
    }
}
