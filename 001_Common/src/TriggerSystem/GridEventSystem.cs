/*
 * Buckets triggers into square grid cells by position, and each frame checks one registered
 * contact against the triggers of the cell it stands in. Update walks TriggerContacts round-robin.
 * When a contact enters a cell that has triggers, it leaves the previous cell and an entry is
 * counted in the new cell's ILocalTriggerList. With EnableTouching set, that list then runs each
 * trigger's own distance test. A contact in a cell without triggers is made to leave its last
 * cell, and its TouchingGrid carries the current cell between frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    public class GridEventSystem : MonoBehaviour
    {
        public int GridWidth = 10;
        public int GridHeight = 10;
        public int TriggerContactInterator = 0;
        public int CellSize = 2;
        public List<IGridContact> TriggerContacts = new List<IGridContact>();
        public static int ActiveEvents;
        public bool EnableTouching = false;
        protected Dictionary<int, ILocalTriggerList> GridDictionary = new Dictionary<int, ILocalTriggerList>();

        /// <summary>
        /// Row-major cell index from x and z only. With CellSize 2 and GridWidth 10, position (5,
        /// 0, 7) gives row floor(3.5) = 3 and column floor(2.5) = 2, so the index is 3 * 10 + 2 =
        /// 32.
        /// </summary>
        public int GetIndex(Vector3 pos) => Mathf.FloorToInt(pos.z / (float)this.CellSize) * this.GridWidth + Mathf.FloorToInt(pos.x / (float)this.CellSize);

        private void Awake()
        {
            // Registers only direct children carrying a LocalTrigger. Deeper triggers can be
            // reached through a LocalTriggerGroup child.
            int childCount = this.transform.childCount;
            Transform transform = this.transform;
            for (int index = 0; index < childCount; ++index)
            {
                LocalTrigger component = transform.GetChild(index).GetComponent<LocalTrigger>();
                if (component != null)
                    this.Register(component);
            }
        }

        private void Update()
        {
            if (this.TriggerContacts.Count <= 0)
                return;
            // One contact is checked per frame, so with N contacts each is checked every N frames.
            if (this.TriggerContactInterator >= this.TriggerContacts.Count)
                this.TriggerContactInterator = 0;
            IGridContact triggerContact = this.TriggerContacts[this.TriggerContactInterator++];
            int index = this.GetIndex(triggerContact.ContactTransform.position);
            ILocalTriggerList gridEvents = null;
            // A cell with no registered triggers has no list, and the contact then leaves whatever
            // cell it last entered.
            if (this.GridDictionary.TryGetValue(index, out gridEvents))
            {
                // Entry is counted once per cell change, not every frame. Staying in the same cell
                // goes straight to the touching pass.
                if (triggerContact.TouchingGrid != index)
                {
                    if (triggerContact.TouchingGrid >= 0)
                        this.LeaveLast(triggerContact);
                    triggerContact.TouchingGrid = index;
                    gridEvents.OnEnter(triggerContact);
                }
                if (!this.EnableTouching)
                    return;
                gridEvents.OnTouching(triggerContact);
            }
            else
                this.LeaveLast(triggerContact);
        }

        public void Register(ILocalTrigger gm)
        {
            // The cell is taken from the trigger's position at registration, and a trigger moved
            // later stays in its original cell.
            int index = this.GetIndex(gm.TriggerTransform.position);
            ILocalTriggerList localTriggerList;
            if (this.GridDictionary.TryGetValue(index, out localTriggerList))
            {
                localTriggerList.Add(gm);
            }
            else
            {
                localTriggerList = new ILocalTriggerList();
                localTriggerList.Add(gm);
                this.GridDictionary.Add(index, localTriggerList);
            }
        }

        private void LeaveLast(IGridContact contact)
        {
            int touchingGrid = contact.TouchingGrid;
            if (touchingGrid < 0)
                return;
            ILocalTriggerList localTriggerList = null;
            if (!this.GridDictionary.TryGetValue(touchingGrid, out localTriggerList))
                return;
            // TouchingGrid is reset before OnLeave, so later calls for a contact with no cell
            // return early.
            contact.TouchingGrid = -1;
            localTriggerList.OnLeave(contact);
        }

        public void OnDestroy() => this.GridDictionary.Clear();

        public void Clear()
        {
            // Passing null makes each trigger's OnExit reset its own enter count to zero.
            // Contacts' TouchingGrid and TouchingIDs are left unchanged.
            foreach (KeyValuePair<int, ILocalTriggerList> keyValuePair in this.GridDictionary)
                keyValuePair.Value.OnExit(null);
        }

        public virtual void OnDrawGizmos()
        {
            for (int x = 0; x < this.GridWidth * this.CellSize; x += this.CellSize)
            {
                for (int z = 0; z < this.GridHeight * this.CellSize; z += this.CellSize)
                {
                    int index = this.GetIndex(new Vector3((float)x, 0.0f, (float)z));
                    float y = 0.1f;
                    ILocalTriggerList gridEvents = null;
                    if (this.GridDictionary.TryGetValue(index, out gridEvents))
                    {
                        // Red means a contact has entered this cell, blue means the cell has
                        // triggers but no entered contact, and a white wireframe means no
                        // triggers.
                        if (gridEvents.EnterCount > 0)
                        {
                            Gizmos.color = new Color(1f, 0.0f, 0.0f, 0.2f);
                            y = 0.2f;
                            Gizmos.DrawCube(new Vector3((float)x + 0.5f * (float)this.CellSize, 0.0f, (float)z + 0.5f * (float)this.CellSize), new Vector3((float)this.CellSize, y, (float)this.CellSize));
                        }
                        else
                        {
                            Gizmos.color = new Color(0.0f, 0.0f, 1f, 0.2f);
                            y = 0.2f;
                            Gizmos.DrawCube(new Vector3((float)x + 0.5f * (float)this.CellSize, 0.0f, (float)z + 0.5f * (float)this.CellSize), new Vector3((float)this.CellSize, y, (float)this.CellSize));
                        }
                    }
                    else
                    {
                        Gizmos.color = Color.white;
                        float height = 0.1f;
                        Gizmos.DrawWireCube(new Vector3((float)x + 0.5f * (float)this.CellSize, 0.0f, (float)z + 0.5f * (float)this.CellSize), new Vector3((float)this.CellSize, height, (float)this.CellSize));
                    }
                }
            }
        }
    }
}
