/*
 * Keeps an ordered queue of candidate port kinds and moves the port recorded as currently
 * connected to the front. Each subclass seeds its own fixed order in its constructor: four USB
 * kinds, or two RS-232C kinds. It then passes the result of GetMostHighPriorityPort to
 * SetPriority, which reorders the shared _priQueue through ImpSetPriority. GetPriQue returns the
 * live queue object, so callers see any later reordering.
 */
using System.Collections;
using System.Diagnostics;

namespace TR5xS
{
    public class ComPriority_Base
    {
        /// <summary>
        /// Front of the queue is the highest priority; subclasses fill it and ImpSetPriority
        /// reorders it in place.
        /// </summary>
        protected Queue _priQueue = new Queue();
        #region コンストラクタ

        public ComPriority_Base() { }

        #endregion コンストラクタ

        public virtual void SetPriority(ComPortKind pkind) {}
        /// <summary>
        /// The base has no queue of its own to offer, so it returns null; only the subclasses
        /// return _priQueue.
        /// </summary>
        public virtual Queue GetPriQue()
        {
            return null;
        }

        #region 共通メソッド
        /// <summary>
        /// 接続されている機器に応じて作成.
        /// </summary>
        public ComPortKind GetMostHighPriorityPort()
        {
            RegComportInfo regInfo = new RegComportInfo();
            ComPortKind portKind;
            // The stored connection kind picks which stored port is read; any kind other than USB
            // falls back to the RS-232C entry.
            if (regInfo.GetComkindInfo() == ComKindName.USB)
            {
                portKind = regInfo.GetComportInfo_USB();
            }
            else
            {
                portKind = regInfo.GetComportInfo_RS232C();
            }
            return portKind;
        }

        /// <summary>
        /// 優先機器選択
        /// </summary>
        protected void ImpSetPriority(Queue stk,ComPortKind pkind)
        {
            // NoPort leaves the queue untouched. Otherwise every entry equal to pkind is pulled
            // out and one copy goes to the front, while the rest keep their order. Example:
            // [TR50U2, TR50U, TR57DCi, RTR57U] with TR57DCi becomes [TR57DCi, TR50U2, TR50U,
            // RTR57U]. If pkind is absent, the order stays the same.
            if (pkind != ComPortKind.NoPort)
            {
                Queue workqueue = new Queue();
                ComPortKind socketSelectCom = ComPortKind.NoPort;
                // キューの数
                int count = _priQueue.Count;
                // The count is taken before the loop because each Dequeue shrinks _priQueue.
                for (int i = 0; i < count; i++)
                {
                    ComPortKind deq = (ComPortKind)_priQueue.Dequeue();
                    if (deq != pkind)
                    {
                        workqueue.Enqueue(deq);
                    }
                    else
                    {
                        socketSelectCom = deq;
                    }
                }
                _priQueue.Clear();

                count = workqueue.Count;
                // socketSelectCom stays NoPort when pkind was not in the queue, so nothing extra
                // is placed at the front.
                if (socketSelectCom != ComPortKind.NoPort)
                {
                    _priQueue.Enqueue(socketSelectCom);
                }

                for (int i = 0; i < count; i++)
                {
                    if ((ComPortKind)workqueue.Peek() != ComPortKind.NoPort)
                    {
                        _priQueue.Enqueue(workqueue.Dequeue());
                    }
                }

                // Logs the final order.
                for (int i = 0; i < _priQueue.Count; i++)
                {
                    Trace.WriteLine("queue w = " + (ComPortKind)_priQueue.ToArray()[i]);
                }
            }
        }
        #endregion 共通メソッド
    }

    class ComPriority_USB : ComPriority_Base
    {
        public ComPriority_USB()
        {
            _priQueue.Enqueue(ComPortKind.TR50U2);
            _priQueue.Enqueue(ComPortKind.TR50U);
            _priQueue.Enqueue(ComPortKind.TR57DCi);
            _priQueue.Enqueue(ComPortKind.RTR57U);
            // Runs after the seeding above so the reorder has entries to work on.
            SetPriority(GetMostHighPriorityPort());
        }

        public override void SetPriority(ComPortKind pkind)
        {
            ImpSetPriority(_priQueue, pkind);
        }

        public override Queue GetPriQue()
        {
            return _priQueue;
        }
    }

    class ComPriority_RS232C : ComPriority_Base
    {
        public ComPriority_RS232C()
        {
            _priQueue.Enqueue(ComPortKind.TR50C);
            _priQueue.Enqueue(ComPortKind.RTR57C);
            // Same pattern as the USB list: seed first, then move the stored port to the front.
            SetPriority(GetMostHighPriorityPort());
        }

        public override void SetPriority(ComPortKind pkind)
        {
            ImpSetPriority(_priQueue, pkind);
        }

        public override Queue GetPriQue()
        {
            return _priQueue;
        }
    }
}
