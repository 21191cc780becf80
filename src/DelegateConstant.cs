/*
 * Declares two parameterless callback delegate types, for completion and start.
 */
using UnityEngine;

public class DelegateConstant : MonoBehaviour {
    public delegate void OnCompleteHandler();
    public delegate void OnStartHandler();
}
