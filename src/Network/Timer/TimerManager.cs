/*
 * Runs one-shot callbacks once Unity's Time.time reaches their due time. AddTimer records the due
 * time, and Execute, called each frame, fires the due callbacks and drops them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Network.Timer
{
    /// <summary>
    /// 定时器：AddTimer 过 delay 秒（Time.time）后，Execute 调用一次 callback
    /// </summary>
    public class TimerManager
    {
        private struct Item
        {
            public float dueTime;
            public Action callback;
        }

        private List<Item> m_timers = new List<Item>();

        public static TimerManager Instance
        {
            get { return Singleton<TimerManager>.Instance; }
        }

        public void AddTimer(float delay, Action callback)
        {
            m_timers.Add(new Item { dueTime = Time.time + delay, callback = callback });
        }

        /// <summary>调用到期的定时器（每帧）</summary>
        public void Execute()
        {
            float now = Time.time;
            // Due timers are collected and removed before any callback runs, so a callback may add
            // timers safely. One added with delay 0 waits for the next Execute.
            List<Item> due = m_timers.FindAll(t => t.dueTime <= now);
            m_timers.RemoveAll(t => t.dueTime <= now);
            foreach (Item t in due)
            {
                t.callback();
            }
        }
    }
}
