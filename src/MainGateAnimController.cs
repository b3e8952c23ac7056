/*
 * Sets the gate Animator's integer "gate" every frame from the static open flag: 1 when true, 0
 * when false. changeTime steps the value through 1, 2, 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainGateAnimController : MonoBehaviour
{
    private Animator gateanim;
    /// <summary>
    /// Static, so every instance of this controller follows the same flag.
    /// </summary>
    public static bool open = false;
    /// <summary>
    /// Starts at -1 so the first changeTime call makes it 0 and sets gate to 1.
    /// </summary>
    int i = -1;

    // Use this for initialization
    void Start()
    {
        gateanim = this.gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so a 2 set by StillGate or changeTime is replaced on the next Update.
        if (open)
        {
            OpenGate();
        }
        else
        {
            ClosedGate();
        }
    }

    void changeTime()
    {
        i++;
        if (i == 0)
        {
            gateanim.SetInteger("gate", 1);
        }
        else if (i == 1)
        {
            gateanim.SetInteger("gate", 2);
        }
        else if (i == 2)
        {
            gateanim.SetInteger("gate", 0);
            i = -1;
        }
    }

    public void OpenGate()
    {
        gateanim.SetInteger("gate", 1);
    }

    public void StillGate()
    {
        gateanim.SetInteger("gate", 2);
    }

    public void ClosedGate()
    {
        gateanim.SetInteger("gate", 0);
    }
}
