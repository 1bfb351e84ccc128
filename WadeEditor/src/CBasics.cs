/*
 * CBasics carries three public fields naming the current work kind, station and node tag, all left
 * unset by its constructor. COperatingQueue keeps Item entries in a growable array sorted by
 * ascending priority, so Pop takes the highest priority from the end. The two enumerators walk the
 * same array in either direction without removing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WadeEditor
{
    public class CBasics
    {
        public WorkerEnum TypeInWork;
        public String StationInWork;
        public String NodeTagName;

        public CBasics()
        {
        }
    }

    /// ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Priority ordered stack of objects
    /// </summary>
    public class COperatingQueue
    {
        private const Int32 blocksize = 16;
        /// <summary>
        /// Valid entries are data[0..size-1], in ascending order of priority.
        /// </summary>
        private Item[] data;
        private int size;

        public COperatingQueue()
        {
            data = new Item[blocksize];
            size = 0;
        }

        /// <summary>
        /// Slots past size keep their old Items until later pushes overwrite them.
        /// </summary>
        public void Reset()
        {
            size = 0;                           // just reset the pointer to last entry
        }

        public object Pop()
        {
            if (size == 0)
            {
                return null;
            }
            object result = data[--size].obj;  // pointer will be decremented
            // Clears the freed slot so the array no longer refers to the popped Item.
            data[size] = null;
            return result;
        }

        public void Push(object obj, int priority)
        {
            // Grows by 16 slots when full, so index size is free for the shift below.
            if (size == data.Length)
            {
                Item[] larger = new Item[data.Length + blocksize];
                Array.Copy(data, 0, larger, 0, size);
                data = larger;
            }
            if (size == 0)
            {
                data[0] = new Item(obj, priority);
                size += 1;
                return;
            }
            Int32 j = size;
            // Scans down from the end and stops above the first lower priority, so a new item goes
            // below its equals: push A(5), then B(5), gives [B, A] and Pop returns A first.
            while (j > 0)
            {
                if (data[j - 1].priority < priority)
                {
                    break;
                }
                --j;
            }
            Array.Copy(data, j, data, j + 1, size - j);
            data[j] = new Item(obj, priority);
            size += 1;
        }

        public System.Collections.IEnumerable FrontToEnd()
        {
            for (Int32 i = size - 1; i >= 0; --i)
            {
                yield return data[i];
            }
        }

        public System.Collections.IEnumerable EndToFront()
        {
            for (Int32 i = 0; i < size; ++i)
            {
                yield return data[i];
            }
        }

        public class Item
        {
            public object obj;
            public Int32 priority;
            public Item(object obj, int priority)
            {
                this.obj = obj;
                this.priority = priority;
            }
        }
    }
}
