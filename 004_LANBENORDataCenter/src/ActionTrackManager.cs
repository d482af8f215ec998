/*
 * Keeps a back-navigation history of module visits as a linked list with a cursor node. AddAction
 * inserts each new visit right after the cursor and moves the cursor onto it, dropping a visit
 * whose Key matches the current one. ExecutePreviewAction sends a crosslink message that reopens
 * the module before the cursor, then steps the cursor back one node. UpdateAction passes control
 * state to whichever action the cursor is on.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    public class ActionTrackManager : Singleton<ActionTrackManager>
    {

        private LinkedList<MActionTrack> _actionList;

        public ActionTrackManager()
        {
            _actionList = new LinkedList<MActionTrack>();
        }
        public MActionTrack CurrentAction
        {
            get { return _currentNode?.Value; }
        }

        private LinkedListNode<MActionTrack> _currentNode;

        private int _index=0;
        public void AddAction(ModuleIdEnum module, string tag = "")
        {
            var action = new MActionTrack(module);
            action.Tag= tag;
            // The index is stamped before the duplicate check but only advanced when a node is
            // actually inserted, so a dropped duplicate does not use up a number.
            action.Index = _index;
            var key = action.Key;
            var node = new LinkedListNode<MActionTrack>(action);
            // The very first action starts the list and becomes the current one.
            if (_actionList.Count == 0)
			{
                _actionList.AddFirst(node);
                _currentNode = node;
                _index++;
                return;
			}

            if (_currentNode?.Value.Key != key)
            {
                if (_currentNode != null)
                {
                    // Inserting after the cursor rather than at the tail means that after going
                    // back, a new visit sits right after the current node, and any nodes already
                    // beyond it stay after the new one.
                    _actionList.AddAfter(_currentNode, node);
                }
                else
                {
                    _actionList.AddLast(node);
                }

                _currentNode = node;
                _index++;
            }
        }

        public void UpdateAction(object control, string stockCode = null, int selectedIndex = -1)
        {
            CurrentAction?.UpdateAction(control, stockCode, selectedIndex);
        }

        public void ExecutePreviewAction()
        {
            // At the first node Previous is null, so nothing is sent and the cursor stays put.
            if (_currentNode != null)
            {
                var newNode = _currentNode.Previous;
                var pre = newNode?.Value;
                if (pre != null)
                {
                    CrosslinkMessage msg;
                    if (string.IsNullOrEmpty(pre.Tag))
					{
                        msg= new CrosslinkMessage(new Dictionary<string, ModuleIdEnum>() { { "Module" ,pre.Module} });
                    }
                    else
					{
                        msg = new CrosslinkMessage(new ActionTrackInfo() { ModuleId = pre.Module, ProductId = pre.Tag });
                    }

                    msg.Receiver = new ModuleBaseInfo(default(ModuleIdEnum));
                    Singleton<CrosslinkManager>.Instance.Send(msg);
                    _currentNode = _currentNode.Previous;
                }
            }
        }
    }
}
