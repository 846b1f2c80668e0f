/*
 * Drives an enemy ship toward the local player's position on the water plane, takes damage from
 * collisions near the player, and shows smoke or fire as its health drops. Update refreshes the
 * target each frame. It destroys the ship with an explosion, sound, score and vibration once
 * health reaches zero, or once the ship strays more than 80 units away.
 */
using UnityEngine;

public class NpcController : ShipController
{


    Vector3 target;
    public int npcHpCount;
    public float destroyScore;
    public bool superCop;
    public LayerMask waterMask;
    public GameObject smoke;
    public GameObject fire;
    public BubleText bubleText;

    [SerializeField]
    bool isGround = true;

    void FixedUpdate()
    {
        MoveShip(rigBody); 
        if (transform.position.y < 0.4f)
    	    RotateShip((target - transform.position).normalized);
    }

    void OnCollisionEnter(Collision collision)
    {
        // Water hits never cost health.
        if (collision.gameObject.tag != "Water" && Vector3.Distance(transform.position, target) < 21)
        {
            // Islands sink the ship at once unless superCop is set, in which case they do nothing;
            // any other object hit within 21 units of the target costs one point.
            if (collision.gameObject.tag == "Island")
            {
                if(!superCop)
                {
                    npcHpCount = 0;
                }
            }
            else
            {
                npcHpCount--;
            }
        }
    }

    public void ShowHPStatus()
    {
        // Only counts 3 down to 0 change the effects; any other value leaves them as they were.
        switch (npcHpCount)
        {
            case 3:
                fire.SetActive(false);
                smoke.SetActive(false);
                break;
            case 2:
                smoke.SetActive(true);
                break;
            case 1:
                smoke.SetActive(false);
                fire.SetActive(true);
                break;
            case 0:
                fire.SetActive(false);
                smoke.SetActive(false);
                break;
        }
    }

    void Update()
    {
        target = new Vector3(PlayerController.localPlayer.transform.position.x, 0, PlayerController.localPlayer.transform.position.z);
        if (npcHpCount <= 0)
        {
            BlowManager.instance.Blow(transform.position, transform.rotation);
            SoungManager.soungManager.PlayBlowSound();
            if (GameManager.instance.isGameStart)
            {
                // Score and its floating text are only given while a game is running.
                GameManager.instance.curScore += destroyScore;
                BubleTextManager.local.CreateText(GameManager.instance.currentScoreText.transform.position + new Vector3(0, -100, 0) , "+" + destroyScore.ToString() , bubleText);
            }
            Destroy(gameObject);
            OptoinManager.optManager.Vibrate();
        }

        if(Vector3.Distance(transform.position , target) > 80)
        {
            npcHpCount = 0;
        }

        ShowHPStatus();
    }
}
