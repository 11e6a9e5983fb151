/*
 * Destroys its whole GameObject as soon as the component or object is disabled.
 */
using UnityEngine;

public class DestroyGameObjectForDisable : MonoBehaviour
{
    void OnDisable()
    {
        Destroy(this.gameObject);
    }
}
