// Stand-in for Unity's coroutine types (no engine here): what a coroutine may yield; Host runs them once a frame after Update.
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    // Waits in scaled game time: with Time.timeScale 0 it does not end.
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;     // set when started by name, for StopCoroutine(string)
        internal bool done;
        internal int lastFrame;         // a coroutine steps at most once a frame
        internal double resumeAt = -1;  // WaitForSeconds: game time to go on at
        internal Coroutine waitFor;     // a nested coroutine to end first
        internal AsyncOperation waitOperation;
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
