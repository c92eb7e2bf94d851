/*
 * Changes how the laser looks: each SetColor method puts the matching colour sprite on
 * laserSprite, and LaserActive shows or hides that sprite's game object. Awake caches
 * Main.Instance, which is set only once Main's own Awake has run.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {

    public bool isPressed;

    public Sprite blueSprite, greenSprite, redSprite;

    public GameObject blueEffect, greenEffect, redEffect;

    private Main gs;
    public UI2DSprite laserSprite;

    void Awake () {
        gs = Main.Instance;
    }

	void Start () {
	
	}
	

	void Update () {
	
	}


    public void SetColorBlue () {
        laserSprite.sprite2D = blueSprite;
    }

    public void SetColorGreen()
    {
        laserSprite.sprite2D = greenSprite;
    }


    public void SetColorRed()
    {
        laserSprite.sprite2D = redSprite;
    }


    public void LaserActive (bool flag) {
        laserSprite.gameObject.SetActive(flag);
    }
}
