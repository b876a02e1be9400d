/*
 * Moves its object upward at five units per second and destroys it once its age passes AgeMax
 * seconds.
 */
using UnityEngine;

public class BattlefieldTextEff : MonoBehaviour
{
    public float AgeMax = 1.0f;
    private float age = 0.0f;

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.up * Time.deltaTime * 5);

        this.age += Time.deltaTime;

        if (this.age > this.AgeMax)
        {
            Destroy(this.gameObject);
        }
    }
}
