using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Restores the plant that was growing on this plot when the scene loads.
/// </summary>
public class LandManager : Singleton<LandManager>
{
    [SerializeField] private int idLand; //kiểm tra có bao nhiêu mảnh đất
    [SerializeField] private GameObject[] listPlant;
    public int idPlantGrowing;
    public bool cropping;
    

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadCrop());
    }

    IEnumerator LoadCrop()
    {
        // Waits 0.2 s so that cropping and idPlantGrowing can be set before they are read.
        yield return new WaitForSeconds(0.2f);
        if (cropping == true)
        {
            // idPlantGrowing is a child index and must be smaller than the child count.
            transform.GetChild(idPlantGrowing).gameObject.SetActive(true);
        }
    }
}
