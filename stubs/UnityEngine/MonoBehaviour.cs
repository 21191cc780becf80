// Stand-in for the Unity engine (UnityEngine.MonoBehaviour and coroutine types): scripts, coroutines and Invoke.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (go.isAsset || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            Runtime.Step(co);
            if (!co.done)
            {
                Runtime.coroutines.Add(co);
            }
            return co;
        }

        public void Invoke(string methodName, float time)
        {
            System.Reflection.MethodInfo m = Messages.Find(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            Runtime.invokes.Add((this, m, Runtime.time + time));
        }

        public void CancelInvoke()
        {
            Runtime.invokes.RemoveAll(i => i.owner == (object)this);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal long resumeFrame;
        internal double resumeTime;
        internal Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready()
        {
            return waitFor != null ? waitFor.done : Runtime.frame >= resumeFrame && Runtime.time + Runtime.Eps >= resumeTime;
        }
    }

    /// <summary>
    /// Unlike Unity's AsyncOperation, this one has no isDone, progress, priority or completed
    /// event. Code that yields it cannot wait for any work to finish.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal AsyncOperation()
        {
        }
    }
}
