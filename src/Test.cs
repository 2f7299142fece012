using UnityEngine;

public class Test : MonoBehaviour
{
    public Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only clears the Attacking flag; the Animator comes from this object in Start.
    /// </summary>
    public void TestPunch()
    {
        animator.SetBool("Attacking", false);
    }
}
