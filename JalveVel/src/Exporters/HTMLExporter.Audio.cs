/*
 * Generates, as C# strings, the JavaScript audio layer of an HTML export. Each emitted line
 * appends statement text to a script variable B, so the output is code that writes code.
 * AddAudioVarObjects declares one Details variable per used sound, AddAudioObjects builds and
 * registers each one, and GetAudioFunctions emits the shared name-to-object registry plus
 * LoadSound, SoundLoaded, SoundPlay, SoundStop, SoundPause and SoundResume for one playback back
 * end. The functions share per-sound Details objects found through GetAudioObject, and their load
 * paths increment the LoaderIndex counter.
 */
using SolbeRia.Languages;
using System.Collections.Generic;
namespace JalveVel.Exporters
{
    partial class HTMLExporter
    {
        //Sound objects
        private static string AddAudioVarObjects(HTMLExporterDetails HED)
        {
            // Only the keys of SoundsUsed are read here and in AddAudioObjects; the bool values
            // are ignored.
            SolbeRia.HCStringBuilder b = new SolbeRia.HCStringBuilder();
            //Sounds
            foreach (KeyValuePair<string, bool> Entry in HED.SoundsUsed)
            {
                // Each sound key becomes a global `var <name>Details;` declaration, which
                // AddAudioObjects later assigns.
                b.Append("B+=\"var " + GetVariableName(Entry.Key) + "Details;" + HED.ER + "\";" + HED.E);

            }
            return b.ToString();
        }
        /// <summary>
        /// Emits, per sound, a Details object whose fields match the back end chosen in
        /// GetAudioFunctions, then registers it under the sound key so GetAudioObject can find it
        /// at runtime.
        /// </summary>
        private static string AddAudioObjects(HTMLExporterDetails HED)
        {
            SolbeRia.HCStringBuilder b = new SolbeRia.HCStringBuilder();
            //Sounds
            foreach (KeyValuePair<string, bool> Entry in HED.SoundsUsed)
            {
                // These two values are compared with the status number passed to the plugin Status
                // callback below.
                const int MEDIA_ERR_DECODE = 4;
                const int MEDIA_ERR_SRC_NOT_SUPPORTED = 2;
                // The field set depends on the back end: plugin objects track loop state for the
                // status callback, while the other objects hold Web Audio buffer, source and gain
                // slots plus the element used by native and Flash playback.
                if (HED.UsePlugins)
                {
                    // `new function ...(){...}` runs the anonymous constructor once and yields the
                    // instance. Status reads its own Details through the registry: on status 2
                    // with a saved Pause it seeks to Pause*1000 milliseconds and clears Pause; on
                    // status 4 with Loop set it calls play again, which is how plugin playback
                    // loops.
                    b.Append("B+=\"" + GetVariableName(Entry.Key) + "Details=new function " + GetFunctionName("CreateA", HED) + "(){this.Volume=100;this.OldLoop=false;this.Loop=false;this.Start=new Date();this.Pause=0;this.Element=null;this.Status=function(status){var Details=" + GetFunctionName("GetAudioObject", HED) + "('" + Entry.Key + "');if(status==" + MEDIA_ERR_SRC_NOT_SUPPORTED + "&&Details.Pause>0){Details.Element.seekTo(Details.Pause*1000);Details.Pause=0;}else if(status==" + MEDIA_ERR_DECODE + "&&Details.Loop){Details.Element.play();}};};" + HED.ER + "\";" + HED.E);
                }
                else
                {
                    // In C#, `\\\"` produces `\"` inside the emitted B+="..." string, so the
                    // generated script contains a plain double quote around "Sound_"+key.
                    b.Append("B+=\"" + GetVariableName(Entry.Key) + "Details=new function " + GetFunctionName("CreateA", HED) + "(){this.Volume=100;this.Position=0;this.Duration=0;this.Timer=0;this.Buffer=null;this.Source=null;this.Gain=null;this.Start=new Date();this.Pause=0;this.Element=" + GetFunctionName("GetNode", HED) + "(\\\"Sound_" + Entry.Key + "\\\");};" + HED.ER + "\";" + HED.E);
                }
                // Registration pushes the key and object onto two parallel arrays, so it must run
                // after the registry arrays from GetAudioFunctions are created.
                b.Append("B+=\"" + GetFunctionName("AddSoundObject", HED) + "(\\\"" + Entry.Key + "\\\"," + GetVariableName(Entry.Key) + "Details);" + HED.ER + "\";" + HED.E);

            }
            return b.ToString();
        }
        private static string GetAudioFunctions(HTMLExporterDetails HED)
        {
            SolbeRia.HCStringBuilder b = new SolbeRia.HCStringBuilder();
            //Get sound object
            b.Append("B+=\"var " + GetVariableName("AudioNames") + "=new Array();" + HED.ER + "\";" + HED.E);
            b.Append("B+=\"var " + GetVariableName("AudioObjects") + "=new Array();" + HED.ER + "\";" + HED.E);
            // Linear search that returns the object of the first matching name, or null when the
            // sound was never registered; with duplicate names the first one registered wins.
            b.Append("B+=\"function " + GetFunctionName("GetAudioObject", HED) + "(Sound){var i=0;for(var i;i<" + GetVariableName("AudioNames") + ".length;i++){if(" + GetVariableName("AudioNames") + "[i]==Sound){return " + GetVariableName("AudioObjects") + "[i];}}return null;}" + HED.ER + "\";" + HED.E);
            b.Append("B+=\"function " + GetFunctionName("AddSoundObject", HED) + "(Name,Details){" + GetVariableName("AudioNames") + ".push(Name);" + GetVariableName("AudioObjects") + ".push(Details);}" + HED.ER + "\";" + HED.E);
            //Preload
            if (HED.UsePlugins)
            {
                b.Append("B+=\"function " + GetFunctionName("LoadSound", HED) + "(Sound,HasOgg,Url,OggUrl,Wait){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Url==null){var SoundUrl=MF+'Sound_'+Sound+'.mp3';if(\"+Android+\">-1){var P=window.location.pathname;var S=P.lastIndexOf('/');P=P.substr( 0, S+1 );SoundUrl='file://'+P+SoundUrl;}Details.Element=parent.newMedia(SoundUrl,Details.Status);}else{Details.Element=parent.newMedia(Url,Details.Status);}" + GetVariableName("LoaderIndex") + "++;}" + HED.ER + "\";" + HED.E);
                // Loop is copied to OldLoop so a later pause and resume can restore it.
                b.Append("B+=\"function SoundPlay(Sound,Loop){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Loop=Loop;Details.OldLoop=Loop;Details.Pause=0;Details.Start=new Date();Details.Element.seekTo(0);Details.Element.play();}" + HED.ER + "\";" + HED.E);
                b.Append("B+=\"function SoundStop(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Loop=false;Details.OldLoop=false;Details.Element.stop();Details.Element.release();Details.Pause=0;}" + HED.ER + "\";" + HED.E);
                // Loop is cleared before stopping so the Status callback does not restart the
                // sound. Pause is elapsed seconds since Start, reduced by the duration until it
                // falls within one pass: Start 10 s ago with a 4 s track gives 10, 6, then 2.
                b.Append("B+=\"function SoundPause(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.OldLoop=Details.Loop;Details.Loop=false;Details.Element.stop();Details.Element.release();var End=new Date();Details.Pause=(End.getTime()-Details.Start.getTime())/1000;while(Details.Pause>Details.Element.getDuration()&&Details.Element.getDuration()>0){Details.Pause-=Details.Element.getDuration();}}" + HED.ER + "\";" + HED.E);
                // Volume is kept as 0 to 100 and scaled by .01 for the plugin, so 100 gives 1.0.
                // Start is moved back by Pause seconds, so a later SoundPause measures from the
                // original start point.
                b.Append("B+=\"function SoundResume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Loop=Details.OldLoop;Details.Element.play();Details.Element.seekTo(Details.Pause*1000);Details.Element.setVolume(Details.Volume*.01);Details.Start=new Date();Details.Start.setSeconds(Details.Start.getSeconds()-Details.Pause);}" + HED.ER + "\";" + HED.E);
            }
            else
            {
                //Other
                string ErrorMsg = null;
                if (HED.ShowErrors)
                {
                    // Built only when ShowErrors is set; otherwise ErrorMsg stays null and adds
                    // nothing to the concatenations. Apostrophes in the localized message become
                    // `\\'` in C#, which B's double-quoted string turns into `\'` inside the
                    // alert's single-quoted text. The alert is skipped when Mob is true and lists
                    // the mp3 and ogg URLs tried, or the default mp3 path.
                    ErrorMsg = "if(!\"+Mob+\"){var Urls='';if(Url!=null){Urls+=' mp3 Url '+Url;};if(OggUrl!=null){Urls+=' ogg Url '+OggUrl;};if(Urls==''){Urls+=' '+MF+'Sound_'+Sound+'.mp3';}alert('" + Lang.Get("ErrorLoadHTMLSound").Replace("'", "\\\\'") + " '+Sound+':'+Urls);}";
                }
                //Web Audio
                b.Append("if(HasWebAudio){" + HED.E);
                // The timer guarantees SoundLoaded runs after Wait milliseconds even if the
                // request or decode never finishes, and when errors are shown it alerts first.
                b.Append("B+=\"function " + GetFunctionName("LoadSound", HED) + "(Sound,HasOgg,Url,OggUrl,Wait){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Timer=window.setTimeout(function(){" + ErrorMsg + GetFunctionName("SoundLoaded", HED) + "(Sound)},Wait);" + HED.ER + "\";" + HED.E);
                // The sound is fetched as an arraybuffer and decoded. On success SoundLoaded is
                // called and then the buffer and a gain node are stored. No error callback is
                // passed to decodeAudioData, so a failed decode is left to the timer.
                b.Append("B+=\"var r=new XMLHttpRequest();if(Url==null){r.open('GET',MF+'Sound_'+Sound+'.mp3',true);}else{r.open('GET',Url,true);}r.responseType='arraybuffer';r.onload=function(){" + GetVariableName("AudioContext") + ".decodeAudioData(r.response, function(buffer){" + GetFunctionName("SoundLoaded", HED) + "(Sound);Details.Buffer=buffer;Details.Gain=" + GetVariableName("AudioContext") + ".createGain();}, null);};r.send();}" + HED.ER + "\";" + HED.E);
                // Resetting Timer to 0 makes the counter increase once per sound, whichever of the
                // timeout or the decode finishes first.
                b.Append("B+=\"function " + GetFunctionName("SoundLoaded", HED) + "(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Timer>0){window.clearTimeout(Details.Timer);Details.Timer=0;" + GetVariableName("LoaderIndex") + "++;}}" + HED.ER + "\";" + HED.E);
                // A buffer source can only be started once, so each play stops any existing source
                // and builds a new source→gain→destination chain.
                b.Append("B+=\"function SoundPlay(Sound,Loop){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Source!=null){Details.Source.stop(0);};Details.Source=" + GetVariableName("AudioContext") + ".createBufferSource();Details.Source.buffer=Details.Buffer;Details.Source.connect(Details.Gain);Details.Gain.connect(" + GetVariableName("AudioContext") + ".destination);Details.Source.loop=Loop;Details.Source.start(0);Details.Pause=0;Details.Start=new Date();}" + HED.ER + "\";" + HED.E);
                b.Append("B+=\"function SoundStop(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Source!=null){Details.Source.stop(0);Details.Source=null;}Details.Loop=false;Details.Pause=0;}" + HED.ER + "\";" + HED.E);
                // The source's loop flag is saved before the source is discarded. Elapsed time is
                // wrapped by the buffer duration in the same way as the plugin pause.
                b.Append("B+=\"function SoundPause(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Source!=null){Details.Loop=Details.Source.loop;Details.Source.stop(0);Details.Source=null;}var End=new Date();Details.Pause=(End.getTime()-Details.Start.getTime())/1000;while(Details.Pause>Details.Buffer.duration&&Details.Buffer.duration>0){Details.Pause-=Details.Buffer.duration;}}" + HED.ER + "\";" + HED.E);
                // `Details.Loop==true` turns an unset Loop into false. If a source still exists,
                // its loop flag wins and it is stopped. The new source starts at an offset of
                // Pause seconds, Start is backdated by that amount, and Pause is cleared.
                b.Append("B+=\"function SoundResume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);var Loop=Details.Loop==true;if(Details.Source!=null){Loop=Details.Source.loop;Details.Source.stop(0);};Details.Source=" + GetVariableName("AudioContext") + ".createBufferSource();Details.Source.buffer=Details.Buffer;Details.Source.connect(Details.Gain);Details.Gain.connect(" + GetVariableName("AudioContext") + ".destination);Details.Source.loop=Loop;Details.Source.start(0,Details.Pause);Details.Start=new Date();Details.Start.setSeconds(Details.Start.getSeconds()-Details.Pause);Details.Pause=0;}" + HED.ER + "\";" + HED.E);
                //Natives Sounds
                if (HED.UseFlash)
                {
                    // These raw lines are not appended to B, so the if/else chain runs in the
                    // script that builds B and chooses which back end's functions it contains.
                    b.Append("}else if(HasMp3Audio||HasOggAudio){" + HED.E);
                }
                else
                {
                    b.Append("}else{" + HED.E);
                }
                // Used as an 'ended' listener: it rewinds and plays again to loop. The rewind is
                // inside try/catch so a failing currentTime assignment does not stop playback.
                b.Append("B+=\"var " + GetVariableName("AudioLoop") + "=function(){try{this.currentTime = 0;}catch(e){}this.play();};" + HED.ER + "\";" + HED.E);
                // When set, LoadSound prefers mp3 if the browser supports it and otherwise uses
                // ogg, but only when the sound has an ogg version (HasOgg).
                if (HasOggAudio)
                {
                    // On mobile, Wait is forced to 100 ms. loadeddata, error and the timeout all
                    // lead to SoundLoaded, and the error and timeout paths alert first when errors
                    // are shown. Setting src starts the load.
                    b.Append("B+=\"function " + GetFunctionName("LoadSound", HED) + "(Sound,HasOgg,Url,OggUrl,Wait){if(\"+Mob+\"){Wait=100;}var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Timer=window.setTimeout(function(){" + ErrorMsg + GetFunctionName("SoundLoaded", HED) + "(Sound)},Wait);Details.Element.onloadeddata=function(){" + GetFunctionName("SoundLoaded", HED) + "(Sound);};Details.Element.onerror=function(){" + ErrorMsg + GetFunctionName("SoundLoaded", HED) + "(Sound);};if(Url==null){if(\"+HasMp3Audio+\"){Details.Element.src=MF+'Sound_'+Sound+'.mp3';}else if(HasOgg&&\"+HasOggAudio+\"){Details.Element.src=MF+'Sound_'+Sound+'.ogg';}}else{if(\"+HasMp3Audio+\"){Details.Element.src=Url;}else if(HasOgg&&\"+HasOggAudio+\"){Details.Element.src=OggUrl;}}}" + HED.ER + "\";" + HED.E);
                }
                else
                {
                    b.Append("B+=\"function " + GetFunctionName("LoadSound", HED) + "(Sound,HasOgg,Url,OggUrl,Wait){if(\"+Mob+\"){Wait=100;}var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Timer=window.setTimeout(function(){" + ErrorMsg + GetFunctionName("SoundLoaded", HED) + "(Sound)},Wait);Details.Element.onloadeddata=function(){" + GetFunctionName("SoundLoaded", HED) + "(Sound);};Details.Element.onerror=function(){" + ErrorMsg + GetFunctionName("SoundLoaded", HED) + "(Sound);};if(Url==null){Details.Element.src=MF+'Sound_'+Sound+'.mp3';}else{Details.Element.src=Url;}}" + HED.ER + "\";" + HED.E);
                }
                b.Append("B+=\"function " + GetFunctionName("SoundLoaded", HED) + "(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Timer>0){window.clearTimeout(Details.Timer);" + GetVariableName("LoaderIndex") + "++;}}" + HED.ER + "\";" + HED.E);
                // Looping uses the 'ended' listener where addEventListener exists and the loop
                // attribute otherwise. Removing the listener when Loop is false undoes a previous
                // looping play.
                b.Append("B+=\"function SoundPlay(Sound,Loop){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Element.addEventListener){if(Loop){Details.Element.addEventListener('ended', " + GetVariableName("AudioLoop") + ", false);}else{Details.Element.removeEventListener('ended', " + GetVariableName("AudioLoop") + ", false);}}else{Details.Element.setAttribute('loop',Loop.toString());}try{Details.Element.currentTime=0;}catch(e){}Details.Element.play();}" + HED.ER + "\";" + HED.E);
                b.Append("B+=\"function SoundStop(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Element.removeEventListener){Details.Element.removeEventListener('ended', " + GetVariableName("AudioLoop") + ", false);}Details.Element.pause();}" + HED.ER + "\";" + HED.E);
                b.Append("B+=\"function SoundPause(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Element.pause();}" + HED.ER + "\";" + HED.E);
                b.Append("B+=\"function SoundResume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Element.play();}" + HED.ER + "\";" + HED.E);
                if (HED.UseFlash)
                {
                    //Flash Audio
                    b.Append("}else{" + HED.E);
                    // The Flash timeout is a fifth of Wait. Commands are pipe-separated strings
                    // sent through JSMessage, and any exception from the call is swallowed.
                    b.Append("B+=\"function " + GetFunctionName("LoadSound", HED) + "(Sound,HasOgg,Url,OggUrl,Wait){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);Details.Timer=window.setTimeout(function(){" + GetFunctionName("SoundLoaded", HED) + "(Sound)},Wait/5);try{if(Url==null){Details.Element.JSMessage(\\\"Open|\\\"+MF+\\\"Sound_\\\"+Sound+\\\".mp3|false|false|false\\\");}else{Details.Element.JSMessage(\\\"Open|\\\"+Url+\\\"|false|false|false\\\");}}catch(err){}}" + HED.ER + "\";" + HED.E);
                    b.Append("B+=\"function " + GetFunctionName("SoundLoaded", HED) + "(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);if(Details.Timer>0){window.clearTimeout(Details.Timer);" + GetVariableName("LoaderIndex") + "++;}};" + HED.ER + "\";" + HED.E);
                    // The loop flag is sent before Play so the new playback uses it.
                    b.Append("B+=\"function SoundPlay(Sound,Loop){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);try{Details.Element.JSMessage('Loop|'+Loop);Details.Element.JSMessage('Play');}catch(err){}}" + HED.ER + "\";" + HED.E);
                    b.Append("B+=\"function SoundStop(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);try{Details.Element.JSMessage('Loop|false');Details.Element.JSMessage('Stop');}catch(err){}}" + HED.ER + "\";" + HED.E);
                    b.Append("B+=\"function SoundPause(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);try{Details.Element.JSMessage('Pause');}catch(err){}}" + HED.ER + "\";" + HED.E);
                    b.Append("B+=\"function SoundResume(Sound){var Details=" + GetFunctionName("GetAudioObject", HED) + "(Sound);try{Details.Element.JSMessage('Resume');}catch(err){}}" + HED.ER + "\";" + HED.E);
                }
                // Closes the runtime back-end chain opened before the Web Audio functions.
                b.Append("}" + HED.E);
            }
            return b.ToString();
        }
    }
}
