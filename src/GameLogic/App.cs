/*
 * Abstract lifecycle for the application: one required startup coroutine, OnInitialize, plus empty
 * virtual hooks for load, per-frame updates, pause, unpause, quit and GUI that subclasses override
 * as needed.
 */
using UnityEngine;
using System.Collections;

namespace GameLogic
{
    public abstract class App
    {
        public abstract IEnumerator OnInitialize();
        public virtual void OnLoaded()
        {
        }
        public virtual void OnUpdate()
        {
        }

        public virtual void OnFixedUpdate()
        {
        }

        public virtual void OnLateUpdate()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnUnpause()
        {
        }

        public virtual void OnQuit()
        {
        }

        public virtual void OnGUI()
        {
        }
    }
}
