/*
 * Keeps one shared AudioManager. The _instance getter makes one on demand if none has woken yet,
 * and Awake keeps the first and destroys any later copy. The music source and the effects source
 * are muted from GameData's isMusic and isSound flags, so MusicChange or SoundChange has to run
 * after a flag changes. MuteAllClip overrides both sources until UnMuteAllClip reads the flags
 * again.
 */
using UnityEngine;

/// <summary>
/// Music on one AudioSource and the effects on another, each muted by its setting in GameData.
/// </summary>
public class AudioManager : MonoBehaviour
{
    static AudioManager m_instance;
    public static AudioManager _instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("AudioManager").AddComponent<AudioManager>();
            }
            return m_instance;
        }
    }

    public static int coinClipCount;

    public AudioSource Background_AudioSource;
    public AudioSource Effect_AudioSource;
    public AudioClip NewRecordClip;
    public AudioClip ReceivePingClip;
    public AudioClip VideoSuccessClip;
    public AudioClip NewCharEffectClip;

    void Awake()
    {
        // The first instance to wake becomes the shared one, including the one the getter creates,
        // since AddComponent runs Awake before the getter assigns it. A later copy destroys its
        // whole GameObject, not just this component.
        if (m_instance == null)
        {
            m_instance = this;
        }
        else if (m_instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void MusicChange()
    {
        Background_AudioSource.mute = !GameData.isMusic;
    }

    public void SoundChange()
    {
        Effect_AudioSource.mute = !GameData.isSound;
    }

    /// <summary>While an ad plays its own sound.</summary>
    public void MuteAllClip()
    {
        Background_AudioSource.mute = true;
        Effect_AudioSource.mute = true;
    }

    /// <summary>Back to what the settings say.</summary>
    public void UnMuteAllClip()
    {
        MusicChange();
        SoundChange();
    }

    public void Play_Effect_NewRecord()
    {
        // Each effect goes through the effects source, so it stays silent while SoundChange or
        // MuteAllClip has muted that source.
        Effect_AudioSource.PlayOneShot(NewRecordClip);
    }

    public void Play_Effect_ReceivePing()
    {
        Effect_AudioSource.PlayOneShot(ReceivePingClip);
    }

    public void Play_Effect_VideoSuccess()
    {
        Effect_AudioSource.PlayOneShot(VideoSuccessClip);
    }

    public void Play_Effect_NewCharEffect()
    {
        Effect_AudioSource.PlayOneShot(NewCharEffectClip);
    }
}
