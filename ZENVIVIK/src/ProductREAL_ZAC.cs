/*
 * Keeps a size-capped list of APs and tells registered listeners about every addition, change and
 * removal. Each mutating method first changes the inner list and then calls the listeners
 * synchronously, in registration order, with the affected APs as one batch. Matching differs
 * between methods: Update uses name, IP and MAC, Remove also requires system name and firmware
 * version, and Contains compares trimmed IP and MAC only.
 */
using ZENVIVIK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using SnmpSharpNet;

namespace ZENVIVIK
{
    /// <summary>
    /// Receivers of APList changes; each callback gets every AP affected by one operation.
    /// </summary>
    public abstract class APListListener
    {
        public abstract void updateOnAdd(IEnumerable<wrapper.AP> addedElements);
        public abstract void updateOnChange(IEnumerable<wrapper.AP> updatedElements);
        public abstract void updateOnRemove(IEnumerable<wrapper.AP> removedElements);
    }

    public class APList : IEnumerable<wrapper.AP>
    {
        List<wrapper.AP> apList;
        List<APListListener> listenerList;

        public APList()
        {
            apList = new List<wrapper.AP>();
            listenerList = new List<APListListener>();
        }

        public void addListener(APListListener listener)
        {
            listenerList.Add(listener);
        }

        /// <summary>
        /// When the list already holds MAXIMUM_APs entries the AP is dropped silently and no
        /// listener is called.
        /// </summary>
        public void Add(wrapper.AP ap)
        {
            if (apList.Count < Resource.getInstance().MAXIMUM_APs)
            {
                apList.Add(ap);
                notifyOnAdd(ap);
            }
        }

        public void AddRange(IEnumerable<wrapper.AP> collection)
        {
            // All or nothing: with a cap of 10 and 8 stored, a 3-item collection (11 > 10) is
            // ignored entirely, while a 2-item one is added and reported in one notification.
            if (apList.Count + collection.Count<wrapper.AP>() <= Resource.getInstance().MAXIMUM_APs)
            {
                apList.AddRange(collection);
                notifyOnAdd(collection);
            }
        }

        /// <summary>
        /// Copies channel and firmware version onto every stored AP matching name, IP and MAC,
        /// sending one change notification per match; no match does nothing.
        /// </summary>
        public void Update(wrapper.AP item)
        {
            for (int i = 0; i < apList.Count; i++)
            {
                if (apList[i].getName().Equals(item.getName()) && apList[i].getIP().Equals(item.getIP()) && apList[i].getMAC().Equals(item.getMAC()))
                {
                    apList[i].setChannel(item.getChannel());
                    apList[i].setFirmwareVersion(item.getFirmwareVersion());
                    notifyOnChange(apList[i]);
                }
            }
        }

        /// <summary>
        /// Removes only the first AP matching all five fields and reports the argument, not the
        /// stored object, to listeners.
        /// </summary>
        public bool Remove(wrapper.AP item)
        {
            for (int i = 0; i < apList.Count; i++)
            {

                if (apList[i].getSystemName().Equals(item.getSystemName())
                     && apList[i].getName().Equals(item.getName())

                     && apList[i].getIP().Equals(item.getIP())
                     && apList[i].getMAC().Equals(item.getMAC())
                      && apList[i].getFirmwareVersion().Equals(item.getFirmwareVersion()))

                {
                    apList.RemoveAt(i);
                    notifyOnRemove(item);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches are collected before removal so listeners still receive the removed APs; they
        /// are notified even when nothing matched, with an empty batch. match runs twice per
        /// element.
        /// </summary>
        public int RemoveAll(Predicate<wrapper.AP> match)
        {
            List<wrapper.AP> list = new List<wrapper.AP>();
            foreach (wrapper.AP element in apList)
            {
                if (match(element))
                {
                    list.Add(element);
                }
            }

            {
                int x = apList.RemoveAll(match);
                notifyOnRemove(list);
                return x;
            }
        }

        public List<wrapper.AP> FindAll(Predicate<wrapper.AP> match)
        {
            return apList.FindAll(match);
        }

        /// <summary>
        /// Identity here is IP and MAC with surrounding whitespace ignored; name and firmware are
        /// not compared.
        /// </summary>
        public bool Contains(wrapper.AP ap)
        {
            foreach (wrapper.AP e in apList)
            {
                if (e.getIP().Trim().Equals(ap.getIP().Trim()) 
                    && e.getMAC().Trim().Equals(ap.getMAC().Trim()))
                    return true;
            }
            return false;
        }

        public int Count
        {
            get
            {
                return apList.Count;
            }
        }

        /// <summary>
        /// Iterates the live inner list, so adding or removing APs during enumeration makes the
        /// enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<wrapper.AP> GetEnumerator()
        {
            foreach (wrapper.AP ap in apList)
            {
                yield return ap;
            }
        }

        IEnumerator IEnumerable.
            GetEnumerator()
        {
            return GetEnumerator();
        }

        private void notifyOnAdd(wrapper.AP ap)
        {
            List<wrapper.AP> apList = new List<wrapper.AP>();
            apList.Add(ap);
            notifyOnAdd(apList);
        }

        private void notifyOnChange(wrapper.AP ap)
        {
            List<wrapper.AP> apList = new List<wrapper.AP>();
            apList.Add(ap);
            notifyOnChange(apList);
        }

        private void notifyOnRemove(wrapper.AP ap)
        {
            List<wrapper.AP> apList = new List<wrapper.AP>();
            apList.Add(ap);
            notifyOnRemove(apList);
        }

        private void notifyOnAdd(IEnumerable<wrapper.AP> apList)
        {
            foreach (APListListener listener in listenerList)
            {
                listener.updateOnAdd(apList);
            }
        }

        private void notifyOnChange(IEnumerable<wrapper.AP> apList)
        {
            foreach (APListListener listener in listenerList)
            {
                listener.updateOnChange(apList);
            }
        }

        private void notifyOnRemove(IEnumerable<wrapper.AP> apList)
        {
            foreach (APListListener listener in listenerList)
            {
                listener.updateOnRemove(apList);
            }
        }

        /// <summary>
        /// First line is the count, then one line per AP with its fields joined by underscores.
        /// </summary>
        public override String ToString()
        {
            String data = apList.Count + "\n";
            foreach (wrapper.AP ap in apList)
            {
                data = data + ap.getSystemName()+ "_"+ ap.getName() + "_" + ap.getIP() + "_" + ap.getMAC() + "_" + ap.getFirmwareVersion()+"\n";
            }
            return data;
        }
    }
}
