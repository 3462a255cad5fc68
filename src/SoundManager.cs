/*
 * Plays and mutes the game's audio through one scene instance that registers itself in the static
 * obj field on Awake. Awake applies the stored Sound and Music preferences first, then starts
 * background music, schedules a bang effect, and runs either the full bike-raise intro or a
 * shorter idle-and-water version depending on BS_Menu.isFromNextscene. The static flags
 * ismutesound and ismutemusic are shared with every caller and gate most play and stop methods,
 * while PlaySource1Clip, PlayBgM and PlayBgM2 read the Sound or Music preference directly instead.
 * Effect sounds live on separate GameObjects, and the effect methods check that each object and
 * its AudioSource exist before calling Play on it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Element 0 carries the main background track for PlayBgM and StopBgM, and element 1 carries
    /// the track for PlayBgM2. EnableMusic and DisableMusic walk every element without null checks,
    /// so every slot must be assigned.
    /// </summary>
    public AudioSource[] MUSICSOURCE;

    public AudioSource SORUCE1;
    public AudioSource SOURCE2;
    public AudioSource SOURCE3;
    public AudioSource SOURCE4;
    public AudioSource Bikesoundsource;
    public AudioSource Ambiencesound;
    public AudioSource Bgsource;

    /// <summary>
    /// These start empty, so the length checks in the PlaySource methods reject every index until
    /// clips are assigned.
    /// </summary>
    public AudioClip[] source1clips = new AudioClip[0];
    public AudioClip[] source2clips = new AudioClip[0];
    public AudioClip[] source3clips = new AudioClip[0];
    public AudioClip[] source4clips = new AudioClip[0];
    /// <summary>
    /// Index 0 feeds MUSICSOURCE[0] and Bgsource, and index 1 feeds MUSICSOURCE[1] and
    /// Ambiencesound, so at least two clips are needed once ambience or PlayBgM2 is used.
    /// </summary>
    public AudioClip[] bg_music_clip;
    public AudioClip[] Bikespeedclips;

    /// <summary>
    /// Static handle to the most recently awakened instance, set first in Awake so other code can
    /// reach it as SoundManager.obj.
    /// </summary>
    public static SoundManager obj;

    public float bgMusicDelay = 0.0f;

    /// <summary>
    /// Static, so the mute state lasts across scene loads and is shared by every instance.
    /// </summary>
    public static bool ismutesound = false;
    public static bool ismutemusic = false;

    public bool PlayMusicDefault = true;
    public bool PlayMusicLoop = true;

    public delegate void musicStatus();
    public static event musicStatus musicStatusEvent;

    public GameObject Bangsound;
    public GameObject Bikeraisesound;
    public GameObject Bikeidlesound;
    public GameObject Watersplashsound;
    public GameObject Watersound;
    public GameObject Btnsound;

    void Awake()
    {
        // Assigned before anything else so calls made during the rest of Awake can already go
        // through SoundManager.obj.
        obj = this;
        // Applying preferences before playback means DisableSounds and DisableMusic have already
        // set the mute flags that Bangsoundnow and Raisenow check. With Sound at 0, EnableMusic
        // has also already called PlayBgM(true), so the call below assigns the clip again and
        // replays it with the configured loop and delay.
        UpdateMusicandSound();
        int musicSetting = PlayerPrefManager.getIntVal(PlayerPrefManager.musicKEY, 1);

        if (PlayMusicDefault)
        {
            PlayBgM(PlayMusicLoop, bgMusicDelay);
        }

        // Invoke finds the method by its string name, so renaming Bangsoundnow makes this call do
        // nothing. It fires 1.85 s after Awake.
        Invoke("Bangsoundnow", 1.85f);
        if (!BS_Menu.isFromNextscene)
        {
            Raisenow();
        }
        else
        {
            if (Bikeidlesound && Bikeidlesound.GetComponent<AudioSource>())
            {

                // Idle volume drops to 0.2 over 1 s starting 5 s in, and water is cut to 0
                // immediately and then rises to 1 over 1 s starting 1 s in.
                iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0.2, "time", 1, "delay", 5));
                iTween.AudioTo(Watersound, iTween.Hash("volume", 0, "time", 0, "delay", 0));
                iTween.AudioTo(Watersound, iTween.Hash("volume", 1, "time", 1, "delay", 1));
            }
            if (Watersplashsound && Watersplashsound.GetComponent<AudioSource>())
            {
                Watersplashsound.GetComponent<AudioSource>().PlayDelayed(1);

            }
            if (Watersound && Watersound.GetComponent<AudioSource>())
            {
                Watersound.GetComponent<AudioSource>().Play();

            }
        }

        // Matches on the scene name, so the looping background and ambience start only in scenes
        // whose name contains this text.
        if (Application.loadedLevelName.Contains("InGameNew"))
        {
            Playbgsound();
            Playambience();
        }
    }

    public void UpdateMusicandSound()
    {
        if (!PlayerPrefs.HasKey("Music"))
        {
            // GetInt with a default returns 0 for a missing key, and 0 is read as on by both the
            // Music and Sound checks below.
            PlayerPrefs.GetInt("Music", 0);
            Debug.Log(PlayerPrefs.GetInt("Music"));
        }

        if (!PlayerPrefs.HasKey("Sound"))
        {
            PlayerPrefs.GetInt("Sound", 0);
            Debug.Log(PlayerPrefs.GetInt("Sound"));
        }

        if (PlayerPrefs.GetInt("Music") == 1)
        {
            // if a player's music is = 1 (music will be off)
            Debug.Log("Music Off");
        }
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            //if a player's music is = 0 (music will be on)
            Debug.Log("Music On");
        }
        // Sound at 1 turns off both effects and music. Music at 1 only logs here, but PlayBgM and
        // PlayBgM2 still refuse to play unless Music is 0.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            // if a player's sound is = 1 (sound will be off)
            DisableSounds();
            DisableMusic();
            Debug.Log("Sound Off");
        }
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            //if a player's sound is = 0 (sound will be on)
            Debug.Log("Sound On");
            EnableSounds();
            EnableMusic();
        }
    }
    void Bangsoundnow()
    {

        // Gated by the music mute flag, not the sound flag, like Raisenow and Buttonclicksound.
        if (SoundManager.ismutemusic)
        {
            return;
        }
        if (Bangsound && Bangsound.GetComponent<AudioSource>())
        {
            Bangsound.GetComponent<AudioSource>().Play();

        }
    }
    void Raisenow()
    {
        if (SoundManager.ismutemusic)
        {
            return;
        }


        if (Bikeraisesound && Bikeraisesound.GetComponent<AudioSource>())
        {
            Bikeraisesound.GetComponent<AudioSource>().Play();
        }
        if (Bikeidlesound && Bikeidlesound.GetComponent<AudioSource>())
        {
            Bikeidlesound.GetComponent<AudioSource>().Play();

            // Timeline from the call: the raise sound starts at volume 1 and eases back over 2 s,
            // then fades to 0 over 1 s from 2 s; the idle sound is set to 0, rises to 1 over 1 s
            // from 2 s, and falls to 0.2 over 1 s from 5 s; the water sound is set to 0 and rises
            // to 1 over 1 s from 4 s.
            iTween.AudioFrom(Bikeraisesound, iTween.Hash("volume", 1, "time", 2, "delay", 0));
            iTween.AudioTo(Bikeraisesound, iTween.Hash("volume", 0, "time", 1, "delay", 2));

            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0, "time", 0, "delay", 0));
            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 1, "time", 1, "delay", 2));
            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0.2, "time", 1, "delay", 5));

            iTween.AudioTo(Watersound, iTween.Hash("volume", 0, "time", 0, "delay", 0));
            iTween.AudioTo(Watersound, iTween.Hash("volume", 1, "time", 1, "delay", 4));
        }
        if (Watersplashsound && Watersplashsound.GetComponent<AudioSource>())
        {
            // The splash starts 1 s after the call, over the start of the raise sound.
            Watersplashsound.GetComponent<AudioSource>().PlayDelayed(1);

        }
        if (Watersound && Watersound.GetComponent<AudioSource>())
        {
            Watersound.GetComponent<AudioSource>().Play();

        }
    }

    public void Buttonclicksound()
    {
        if (SoundManager.ismutemusic)
        {
            return;
        }
        if (Btnsound && Btnsound.GetComponent<AudioSource>())
        {
            Btnsound.GetComponent<AudioSource>().Play();

        }
    }

    //----------enable disable sounds
    public void EnableSounds()
    {
        // The flag is cleared first, and only the six slots assigned in the inspector are enabled
        // and unmuted. Bikesoundsource is left unchanged.
        ismutesound = false;
        if (SORUCE1)
        {
            SORUCE1.enabled = true;
        }
        if (SOURCE2)
        {
            SOURCE2.enabled = true;
        }
        if (SOURCE3)
        {
            SOURCE3.enabled = true;
        }
        if (SOURCE4)
        {
            SOURCE4.enabled = true;
        }
        if (Bgsource)
        {
            Bgsource.enabled = true;
        }
        if (Ambiencesound)
        {
            Ambiencesound.enabled = true;
        }


        if (SORUCE1)
        {
            SORUCE1.mute = false;
        }
        if (SOURCE2)
        {
            SOURCE2.mute = false;
        }
        if (SOURCE3)
        {
            SOURCE3.mute = false;
        }
        if (SOURCE4)
        {
            SOURCE4.mute = false;
        }
        if (Bgsource)
        {
            Bgsource.mute = false;
        }
        if (Ambiencesound)
        {
            Ambiencesound.mute = false;
        }
    }

    public void DisableSounds()
    {
        ismutesound = true;
        if (SORUCE1)
        {
            SORUCE1.enabled = false;
        }
        if (SOURCE2)
        {
            SOURCE2.enabled = false;
        }
        if (SOURCE3)
        {
            SOURCE3.enabled = false;
        }
        if (SOURCE4)
        {
            SOURCE4.enabled = false;
        }

        if (Bgsource)
        {
            Bgsource.enabled = false;
        }
        if (Ambiencesound)
        {
            Ambiencesound.enabled = false;
        }

        if (SORUCE1)
        {
            SORUCE1.mute = true;
        }
        if (SOURCE2)
        {
            SOURCE2.mute = true;
        }
        if (SOURCE3)
        {
            SOURCE3.mute = true;
        }
        if (SOURCE4)
        {
            SOURCE4.mute = true;
        }
        if (Bgsource)
        {
            Bgsource.mute = true;
        }
        if (Ambiencesound)
        {
            Ambiencesound.mute = true;
        }
    }

    //------------------------ End here enable disable sounds

    public void EnableMusic()
    {

        // MUSICSOURCE elements are re-enabled before the flag clears and playback restarts.
        // PlayBgM still plays nothing unless the Music preference is 0.
        for (int i = 0; i < MUSICSOURCE.Length; i++)
        {
            MUSICSOURCE[i].enabled = true;
            MUSICSOURCE[i].mute = false;
        }
        ismutemusic = false;
        PlayBgM(true);
    }
    public void DisableMusic()
    {
        ismutemusic = true;
        for (int i = 0; i < MUSICSOURCE.Length; i++)
        {
            MUSICSOURCE[i].enabled = false;
            MUSICSOURCE[i].mute = true;
        }
    }

    public void PlayBgM(bool sloop, float _delay = 0f)
    {
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            Debug.Log("Music on...............");
            // Restarts the first music source with clip 0. GetComponent plays the first
            // AudioSource on that element's GameObject, which is the same source when the object
            // carries only one.
            MUSICSOURCE[0].clip = bg_music_clip[0];
            MUSICSOURCE[0].loop = sloop;
            MUSICSOURCE[0].GetComponent<AudioSource>().PlayDelayed(_delay);
        }

    }

    public void PlayBgM2(bool sloop, float _delay = 0f)
    {
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            Debug.Log("Music on...............");
            MUSICSOURCE[1].clip = bg_music_clip[1];
            MUSICSOURCE[1].loop = sloop;
            MUSICSOURCE[1].GetComponent<AudioSource>().PlayDelayed(_delay);
        }
    }
    public void StopBgM()
    {
        // When music is muted, DisableMusic has already disabled and muted every music source, so
        // the stop is skipped.
        if (!ismutemusic)
        {
            MUSICSOURCE[0].Stop();
        }
    }

    public void PlaySource1Clip(int clipindex, float delayy)
    {
        // The index must be below the clip count: with 3 clips, index 3 returns here. Playback
        // depends on the stored Sound preference rather than ismutesound.
        if (clipindex >= source1clips.Length)
        {
            return;
        }
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            Debug.Log("tup sound on");
            SORUCE1.clip = source1clips[clipindex];
            SORUCE1.PlayDelayed(delayy);
        }
    }


    public void PlaySource2Clip(int clipindex, float delayy)
    {
        // Index equal to Length passes this check but fails the inner one, so only indices 0 to
        // Length−1 play. With 2 clips, index 2 reaches the inner check and plays nothing.
        if (clipindex > source2clips.Length)
        {
            return;
        }
        if (!ismutesound)
        {
            if (clipindex < source2clips.Length)
            {
                SOURCE2.clip = source2clips[clipindex];
                SOURCE2.PlayDelayed(delayy);
            }
        }
    }

    public void PlaySource3Clip(int clipindex, float delayy, string Empty = " no char sound")
    {
        if (clipindex >= source3clips.Length)
        {
            return;
        }
        if (!ismutesound)
        {
            SOURCE3.clip = source3clips[clipindex];
            SOURCE3.PlayDelayed(delayy);
        }
    }

    public void PlaySource4Clip(int clipindex, float delayy)
    {
        if (clipindex >= source4clips.Length)
        {
            return;
        }
        if (!ismutesound)
        {
            // A clip already playing on SOURCE4 is not interrupted, and the new request is dropped
            // rather than queued.
            if (!SOURCE4.isPlaying)
            {
                SOURCE4.clip = source4clips[clipindex];
                SOURCE4.PlayDelayed(delayy);
            }
        }
    }

    /// <summary>
    /// Shares SOURCE4 and source4clips with PlaySource4Clip but replaces any playing clip and sets
    /// looping. The index checks follow the same pattern as PlaySource2Clip.
    /// </summary>
    public void playBikeSound(int clipindex, float _delay, bool isloop)
    {
        if (clipindex > source4clips.Length)
        {
            return;
        }

        if (!ismutesound)
        {
            if (clipindex < source4clips.Length)
            {
                SOURCE4.clip = source4clips[clipindex];
                SOURCE4.loop = isloop;
                SOURCE4.PlayDelayed(_delay);
            }
        }
    }
    public void setPitch(float _pitch)
    {
        // No mute check, so the pitch is applied even while sound is muted and carries over to
        // later playback on SOURCE4.
        SOURCE4.pitch = _pitch;
    }
    public void stopBikeSound()
    {
        if (!ismutesound)
        {
            SOURCE4.Stop();
        }

    }

    public void StopSource2()
    {
        if (!ismutesound)
        {
            SOURCE2.Stop();
        }
    }
    public bool IsSource2Playing()
    {
        return SOURCE2.isPlaying;
    }
    public void Playbikeclip(int clipindex, float delayy)
    {
        if (clipindex > Bikespeedclips.Length)
        {
            return;
        }
        if (!ismutesound)
        {
            if (clipindex < Bikespeedclips.Length)
            {
                if (!Bikesoundsource.isPlaying)
                {
                }
            }
        }
    }
    public void Playambience()
    {
        if (ismutemusic)
        {
            return;
        }


        if (Ambiencesound)
        {
            // Loops clip 1 on the ambience source, so bg_music_clip needs at least two entries
            // here.
            Ambiencesound.clip = bg_music_clip[1];
            Ambiencesound.loop = true;
            Ambiencesound.Play();

        }
    }
    public void Playbgsound()
    {
        Debug.Log("ismutemusic:=" + ismutemusic);
        if (ismutemusic)
        {
            return;
        }


        if (Bgsource)
        {
            Bgsource.clip = bg_music_clip[0];
            Bgsource.loop = true;
            // The background loop plays at a quarter of full volume.
            Bgsource.volume = 0.25f;
            Bgsource.Play();

        }
    }

}
