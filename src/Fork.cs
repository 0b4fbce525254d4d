/*
 * Each fork reports its animation event to the shared BabyBornScript counter. When the counter
 * reaches two, every fork sets its Animator's "Play" bool. Other methods reveal sprites by name.
 */
using UnityEngine;

public class Fork : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This search runs every frame. It needs a BabyBornScript in the scene, because a null
        // result throws here.
        if (FindObjectOfType<BabyBornScript>().ForkAnimationPlayed)
        {
            GetComponent<Animator>().SetBool("Play", true);

        }
    }
    public void CallEvent()
    {
        FindObjectOfType<BabyBornScript>().forForkScript++;
        // With two forks each calling once, the second call sets the flag. A third call would not
        // match 2, but the flag stays set.
        if (FindObjectOfType<BabyBornScript>().forForkScript == 2)
        {
            FindObjectOfType<BabyBornScript>().ForkAnimationPlayed = true;

        }

    }
    void OnTriggerEnter(Collider collide)
    {
    }
    public void ChangeImageToCut2()
    {
       GameObject.Find("Cut2").GetComponent<UISprite>().enabled=true;
    
    }
    public void ChangeImageToCut3()
    {
        GameObject.Find("Cut3").GetComponent<UISprite>().enabled=true;
         GameObject.Find("Foot").GetComponent<UISprite>().enabled=true;

    }
    public void NextButtonEnabled()
    {
        GameObject.Find("NextButton").GetComponent<UISprite>().enabled = true;
    
    }
   
}
