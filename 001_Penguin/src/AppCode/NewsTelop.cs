/*
 * Drives a blinking telop signal. NewsTelopManager.Start runs a loop on the calling thread that
 * waits EventTime milliseconds and flips one NewsTelop between a transparent state and a blue
 * state. It then passes that NewsTelop to the subscribed handlers. Stop sets a flag that the loop
 * reads once per pass, and CreateNewsTelopManager hands out one cached manager.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Event payload for each tick. The manager keeps a single instance and mutates it on every
    /// tick, so a handler that keeps the reference sees later ticks' values.
    /// </summary>
    public class NewsTelop : EventArgs{
        protected Color textColor = new Color();
        protected Color backColor = new Color();
        protected bool _text;
        public Color textFontColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
            }
        }

        /// <summary>
        ///バックグラウンド・カラー
        /// </summary>
        public Color backGroundColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }
        /// <summary>
        /// テロップイベント
        /// </summary>
        public bool Text {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

    }
    /// <summary>
    /// ニューステロップ
    /// </summary>
   
    public class NewsTelopManager
    {
        public delegate void TelopEvent(NewsTelopManager sender, NewsTelop p);
        private TelopEvent _eventHandler; 
        private NewsTelop telopObj;
        private static NewsTelopManager telopInstance;
        private int thVal = 0; private volatile bool stopRequested;
        private int eventTime; 

        public event TelopEvent InvokeEvent {
            // Retries Delegate.Combine until CompareExchange finds the field unchanged since it
            // was read, so concurrent adds or removes are not lost; remove works the same way with
            // Delegate.Remove.
            add {
                var prevHandler = _eventHandler;
                TelopEvent comb; 
                do {
                    comb = prevHandler;
                    TelopEvent next = (TelopEvent)Delegate.Combine(comb, value);
                    prevHandler = Interlocked.CompareExchange(ref _eventHandler, next, comb);
                } while (prevHandler != comb);
            }
 
            remove {
                var prevHandler = _eventHandler;
                TelopEvent comb;
                do {
                    comb = prevHandler;
                    TelopEvent next = (TelopEvent)Delegate.Remove(comb, value);
                    prevHandler = Interlocked.CompareExchange(ref _eventHandler, next, comb);
                } while (prevHandler != comb);

            }
        }

        /// <summary>
        ///　イベントやる時間ジャッジート
        /// </summary>
        public int EventTime {
            get
            {
                return eventTime;
            }
            set
            {
                // The loop reads this before each sleep, so a change applies from the next pass;
                // Thread.Sleep treats 0 as a yield and -1 as wait forever, and throws on other
                // negatives.
                eventTime = value;
            }
        }

        public NewsTelopManager() {
            eventTime = 1000;
        }

        public void Start() {
            if (telopObj == null) {
                telopObj = new NewsTelop();
            }
            // Reset on every start, so a Start after a Stop runs the loop again.
            stopRequested = false;
            while (!stopRequested)
            {
                Thread.Sleep(eventTime);
                // Copied once, so an unsubscribe during the tick cannot make it null between the
                // check and the call. With no subscribers, thVal does not change.
                TelopEvent handler = _eventHandler;
                if (handler != null)
                {

                    // Example at 1000 ms: after about 1 s, the background is transparent, Text is
                    // true and thVal is 1. After about 2 s, the background is RGB(76,126,255),
                    // Text is false and thVal is 0.
                    if (thVal == 0)
                    {
                        telopObj.backGroundColor = Color.Transparent;
                        thVal = 1;
                        telopObj.Text = true;
                    }
                    else {
                        telopObj.backGroundColor = Color.Transparent;
                        telopObj.backGroundColor = Color.FromArgb(76, 126, 255);
                        thVal = 0;
                        telopObj.Text = false;
                    }
                    handler(this, telopObj);
                }


            }


           
        }
        /// <summary>
        ///停止させるだめのメソッド
        /// </summary>
        public void Stop(){
            // The loop sees this only after its current sleep, so Start returns up to EventTime ms
            // later, after at most one more handler call.
            stopRequested = true;
        }
        /// <summary>
        ///　シングルトン
        /// </summary>
        public static NewsTelopManager CreateNewsTelopManager() {
            if (telopInstance == null) {
                telopInstance = new NewsTelopManager();
           
            }
            return telopInstance;
        }
    }
}
