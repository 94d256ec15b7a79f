/*
 * Plays music on speaker 1 and effects on speakers 2 and 3, choosing clips from _listSound by
 * index. At Start it begins clip 0 as music and restores the music and sound volumes saved in
 * PlayerPrefs. On the menu it also syncs the sliders and plays a timed clip sequence. Buttons
 * toggle each volume between 0 and 1, and slider handlers set it to any value in between.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SoundController : Singleton<SoundController> {

    public AudioSource _speaker1;
    public AudioSource _speaker2;
    public AudioSource _speaker3;
    public AudioClip[] _listSound;
    public bool checkMenu;
    public bool _checkSound;
    public bool _checkMusic;
    public Sprite[] _listSprite;
    public GameObject btnSound;

    public Slider sliderMusic;
    public Slider sliderSound;

    public float numberMusic;
    public float numberSound;

    public bool checkMusic;
    public bool checkSound;
    // Use this for initialization
    void Start()
    {        
        Sound1();
        LoadSound();
    }

    private void LoadSound()
    {
        
        // A missing key defaults to 1, full volume.
        numberMusic = PlayerPrefs.GetFloat("numberMusic", 1);
        numberSound = PlayerPrefs.GetFloat("numberSound", 1);
      
        _speaker1.volume = numberMusic;
        _speaker2.volume = numberSound;
        _speaker3.volume = numberSound;

        // The sliders and the timed sequence are used only when checkMenu is set.
        if (checkMenu)
        {
            sliderMusic.value = numberMusic;
            sliderSound.value = numberSound;
            StartCoroutine(delayMusic());
        }
    }

    public void Sound1() {
        _speaker1.clip = _listSound[0];
        _speaker1.Play();
    }
    public void Sound2(int t)
    {
        _speaker2.clip = _listSound[t];
        _speaker2.Play();
    }
    public void Sound3(int t)
    {
        _speaker3.clip = _listSound[t];
        _speaker3.Play();
    }
    /// <summary>
    /// checkSound true means this button last muted sound. Pressing it then restores volume 1;
    /// otherwise it mutes to 0. Either way, the slider is moved to match.
    /// </summary>
    public void BtnSound()
    {
        if (checkSound == true)
        {
            numberSound = 1;
            sliderSound.value = numberSound;
            checkSound = false;
            _speaker2.volume = numberSound;
            _speaker3.volume = numberSound;
        }
        else
        {
            checkSound = true;
            numberSound = 0;
            sliderSound.value = numberSound;
            _speaker2.volume = numberSound;
            _speaker3.volume = numberSound;
        }
    }

    /// <summary>
    /// Same toggle for music. checkMusic true means the music is muted.
    /// </summary>
    public void BtnMusic()
    {
        if (checkMusic == true)
        {
            numberMusic = 1;
            sliderMusic.value = numberMusic;
            checkMusic = false;
            _speaker1.volume = numberMusic;
        }
        else
        {
            numberMusic = 0;
            sliderMusic.value = numberMusic;
            checkMusic = true;
            _speaker1.volume = numberMusic;
        }
    }

    /// <summary>
    /// Copies the slider value into the stored level and applies it to the matching speakers.
    /// </summary>
    public void SliderMusic()
    {
        numberMusic = sliderMusic.value;
        _speaker1.volume = numberMusic;
    }

    public void SliderSound()
    {
        numberSound = sliderSound.value;
        _speaker2.volume = numberSound;
        _speaker3.volume = numberSound;
    }

    /// <summary>
    /// Alternates clips 2 and 3 on speaker 3 at 1, 2, 5, 7 and 12 seconds after starting.
    /// </summary>
    IEnumerator delayMusic()
    {
        yield return new WaitForSeconds(1f);
        Sound3(2);
        yield return new WaitForSeconds(1f);
        Sound3(3);
        yield return new WaitForSeconds(3f);
        Sound3(2);
        yield return new WaitForSeconds(2f);
        Sound3(3);
        yield return new WaitForSeconds(5f);
        Sound3(2);
        
    }
}
