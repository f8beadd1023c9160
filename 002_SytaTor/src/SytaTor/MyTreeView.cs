using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SytaTor
{
  internal class MyTreeView : TreeView
  {
    public MyTreeView()
    {
      // During a drag the timer scrolls at most one node per 200 ms tick, i.e. five nodes a
      // second.
      timer.Interval = 200;
      timer.Tick += new EventHandler(timer_Tick);
      this.DragDrop += new DragEventHandler(treeView1_DragDrop);
      this.DragOver += new DragEventHandler(treeView1_DragOver);
      this.DragLeave += new EventHandler(treeView1_DragLeave);
      this.GiveFeedback += new GiveFeedbackEventHandler(treeView1_GiveFeedback);
      this.DragEnter += new DragEventHandler(treeView1_DragEnter);

      this.ItemDrag += new ItemDragEventHandler(treeView_ItemDrag);
    }

    private System.Windows.Forms.TreeNode dragNode = null;					// node that has to be moved
    private System.Windows.Forms.TreeNode tempDropNode = null;			// node that is temporialy the parent node for dragNode
    private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
    public System.Windows.Forms.ImageList imageListDrag = new System.Windows.Forms.ImageList();  // image for drag the node
    public System.Windows.Forms.ImageList imageListTreeView = new System.Windows.Forms.ImageList();

    // The Code to Drag and Drop a TreeNode begins at ItemDrag. Once the user tries to drag a TreeNode, we set some member variables and initialize the drag-image that will be attached to the cursor via ImageList.BeginDrag. 
    // We now have an image that, once this ItemDrag procedure ends, can be attached to the cursor with ImageList.BeginDrag. treeView1.DoDragDrop is used to actually begin the drag-and-drop. The accessed method is treeView1_DragOver. 
    void treeView_ItemDrag(object sender, ItemDragEventArgs e)
    {
      // DoDragDrop below blocks until the drop or cancel ends, so ImageList_EndDrag runs only
      // afterwards.
      dragNode = (System.Windows.Forms.TreeNode)e.Item;
      this.SelectedNode = dragNode;

      // Set the drag image for dragNode
      imageListDrag.Images.Clear();

      // Calculate Image-width, Image maximal 255 Pixels because of comctl32.dll weirdness
      // see also : http://support.microsoft.com/?kbid=201688
      int imagewidth = dragNode.Bounds.Size.Width + Indent;
      if (imagewidth >= 255)
      {
        imagewidth = 255;
      }
      imageListDrag.ImageSize = new Size(imagewidth, dragNode.Bounds.Height);

      // Create new bitmap
      // This bitmap will contain the tree node´s image to be dragged
      Bitmap bitmap = new Bitmap(dragNode.Bounds.Width + Indent, dragNode.Bounds.Height);

      // Now create a graphics object from the image
      Graphics gfx = Graphics.FromImage(bitmap);

      // Draw node label into bitmap
      gfx.DrawString(dragNode.Text,
              this.Font,
              new SolidBrush(this.ForeColor),
              Indent, 1.0f);

      // Add bitmap to imagelist
      imageListDrag.Images.Add(bitmap);

      // Get mouse position in client coordinates
      Point p = this.PointToClient(Control.MousePosition);

      // Compute delta between mouse position and node bounds
      int dx = p.X + Indent - dragNode.Bounds.Left;
      // The hotspot keeps the cursor at the same spot on the image as on the label, which is drawn
      // Indent pixels in; e.g. cursor X 120, label left 100 and Indent 19 give dx 39.
      int dy = p.Y - dragNode.Bounds.Top;

      // Begin dragging image

      if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, dx, dy))
      {
        // Begin dragging
        this.DoDragDrop(bitmap, DragDropEffects.Move);
        // end dragging
        DragHelper.ImageList_EndDrag();
      }
    }

    private void treeView1_DragOver(object sender, DragEventArgs e)
    {
      // Compute drag position and move image
      Point formP = this.PointToClient(new Point(e.X, e.Y));
      DragHelper.ImageList_DragMove(formP.X, formP.Y);

      // Get actual drop node
      TreeNode dropNode = this.GetNodeAt(this.PointToClient(new Point(e.X, e.Y)));
      // Something dragged in from outside the tree has no drag node and is refused.
      if (dropNode == null || dragNode == null)
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      e.Effect = DragDropEffects.Move;

      // This runs only when the hovered node changes, and the drag image is hidden while the
      // selection repaints. With MultiSelect on, this assignment passes through OnAfterSelect and
      // replaces the multi-selection with the hovered node.
      if (tempDropNode != dropNode)
      {
        DragHelper.ImageList_DragShowNolock(false);

        this.SelectedNode = dropNode;
        DragHelper.ImageList_DragShowNolock(true);

        tempDropNode = dropNode;
      }

      // Avoid that drop node is child of drag node 
      TreeNode tmpNode = dropNode;
      while (tmpNode.Parent != null)
      {
        // Every ancestor is checked and the loop keeps going, so once None is set it stays.
        if (tmpNode.Parent == dragNode) e.Effect = DragDropEffects.None;
        tmpNode = tmpNode.Parent;
      }
      // Only allow dropping onto a node one level above the drag node
      if (dragNode.Level != dropNode.Level + 1)
      {
        // The target must be exactly one level up, e.g. a Level 2 node only accepts Level 1
        // targets, which also excludes the node itself.
        e.Effect = DragDropEffects.None;
      }

    }
    // The Drag and Drop are completed after the mouse button has been released while draging
    // In treeView1_DragDrop, the element that has been dropped is entered into the new Folder .

    private void treeView1_DragDrop(object sender, DragEventArgs e)
    {
      // Unlock updates
      DragHelper.ImageList_DragLeave(this.Handle);

      // Get drop node
      TreeNode dropNode = this.GetNodeAt(this.PointToClient(new Point(e.X, e.Y)));

      // If drop node isn't equal to drag node, add drag node as child of drop node
      if (dragNode != dropNode)
      {
        // Notify the move handler
        if (nodeMoved != null)
        {
          // The host hears of the move before the tree changes, so the handler still sees dragNode
          // under its old parent; the returned string is not used. OLE only delivers the drop when
          // the last DragOver left Move.
          nodeMoved(dragNode, dropNode);
        }

        // Select drag node parent
        this.SelectedNode = dragNode.Parent;

        // Remove drag node
        if (dragNode.Parent == null)
        {
          // Root nodes have no Parent and are held by the control's own Nodes.
          Nodes.Remove(dragNode);
        }
        else
        {
          dragNode.Parent.Nodes.Remove(dragNode);
        }

        // Add drag node to drop node
        dropNode.Nodes.Add(dragNode);

        // expand dropNode
        dropNode.Expand();

        // Set drag node to null
        dragNode = null;

        // Stop the timer
        timer.Enabled = false;
      }
    }
    private void treeView1_DragEnter(object sender, DragEventArgs e)
    {
      // Enter drag 
      Point p = this.PointToClient(new Point(e.X, e.Y));
      DragHelper.ImageList_DragEnter(this.Handle, p.X, p.Y);

      // Enable timer for scrolling dragged item
      timer.Enabled = true;
    }

    private void treeView1_DragLeave(object sender, EventArgs e)
    {
      // Leave drag 
      DragHelper.ImageList_DragLeave(this.Handle);

      // Disable timer for scrolling dragged item
      timer.Enabled = false;
    }

    private void treeView1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
    {
      // Change cursor as feedback for the user
      if (e.Effect == DragDropEffects.Move)
      {
        // For Move the plain arrow is shown so the drag image carries the feedback; for other
        // effects the system cursors, such as no-drop, are used.
        e.UseDefaultCursors = false;
        this.Cursor = Cursors.Default;
      }
      else e.UseDefaultCursors = true;
    }

    /// <summary>
    /// Runs only between DragEnter and either DragLeave or a completed drop, which switch the timer
    /// on and off.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
      // Compute drag position and move image
      Point formP = this.PointToClient(Control.MousePosition);

      // Get actual drop node
      TreeNode dropNode = this.GetNodeAt(formP);
      // Over empty space with no node under the cursor nothing scrolls.
      if (dropNode == null) return;

      // Scrolling starts when the cursor is within 30 pixels of the top or bottom edge.
      if (formP.Y < 30)
      {
        // Set actual node to prevNode
        if (dropNode.PrevVisibleNode != null)
        {
          dropNode = dropNode.PrevVisibleNode;

          // Hide drag image
          DragHelper.ImageList_DragShowNolock(false);
          // Scroll 
          dropNode.EnsureVisible();
          this.Refresh();
          // Display drag image
          DragHelper.ImageList_DragShowNolock(true);
        }
      }
      else if (formP.Y > this.Size.Height - 30)
      {
        // select node bottom
        if (dropNode.NextVisibleNode != null)
        {
          dropNode = dropNode.NextVisibleNode;

          // Hide drag image
          DragHelper.ImageList_DragShowNolock(false);
          // Scroll 
          dropNode.EnsureVisible();
          this.Refresh();
          // Display drag image
          DragHelper.ImageList_DragShowNolock(true);

        }
      }
    }
    
    // determine whether the selected node is currently selected or not DO NOT DELETE
    List<TreeNode> selectedNodes = new List<TreeNode>();				// contains selected tree nodess
    public delegate string MoveNodeDelegate(System.Windows.Forms.TreeNode moveNode, System.Windows.Forms.TreeNode toNode);
    public MyTreeView.MoveNodeDelegate nodeMoved = null;
    
    // multiSelect Property - checks if Multiselection is to be allowed DO NOT DELETE
    // external Property
    private bool multiSelect;

    [System.ComponentModel.Description("Multiple selection of nodes allowed.")]
    public bool MultiSelect
    {
      get
      {
        return multiSelect;
      }
      set
      {
        // Turning MultiSelect off removes the highlight from every listed node first.
        if (!value) ClearPreviousSelection();
        multiSelect = value;
      }
    }

    // The currently selected nodes
    public TreeNode[] SelectedNodes
    {
      get
      {
        // Without MultiSelect only the native selection counts and selectedNodes is ignored.
        if (!MultiSelect)
        {
          if (SelectedNode == null) return new TreeNode[0];
          return new TreeNode[] { SelectedNode };
        }

        // drop nodes that are no longer part of a tree view
        selectedNodes.RemoveAll(node => node.TreeView == null);

        // A copy is returned, so callers cannot alter the internal list.
        TreeNode[] nodes = new TreeNode[selectedNodes.Count];
        selectedNodes.CopyTo(nodes);
        return nodes;
      }
      set
      {
        ClearPreviousSelection();
        // Clearing first makes assigning the first node a real change even if it was already
        // selected.
        ReleaseCurrentSelection();
        for (int i = 0; i < value.Length; i++)
        {
          if (i == 0)
          {
            SelectedNode = value[i];
            ShiftStartTreeNode = value[i];
          }
          else
          {
            AddToPreviousSelection(value[i]);
          }
        }
        // The base is called directly so modifier keys held at this moment cannot reshape the
        // given selection. An empty array leaves nothing selected and still raises AfterSelect
        // with a null node.
        base.OnAfterSelect(new TreeViewEventArgs(SelectedNode));
      }
    }

    // Time of the last selection, initialize to nothing    DO NOT DELETE
    TreeNode ShiftStartTreeNode = null;

    // selectedNodes sets TreeNodes collection are indicated by a different 
    // background color. This differentiation should be withdrawn.
    // Consequently, BackColor is set to SystemColors.Highlight and back
    public void ShowSelectionState(TreeNode treeNode, bool selected)
    {
      // if not assigned to a Treeview
      if (treeNode.TreeView == null) return;
      if (selected)
      {
        treeNode.BackColor = SystemColors.Highlight;
      }
      else
      {
        // Deselected nodes get this fixed colour, not the colour they had before being
        // highlighted.
        treeNode.BackColor = Color.FromArgb(10, 34, 60);
      }
    }

    // this function goes further into all selectedNodes and passes
    // the ShowSelectionState function of the individual nodes
    public void ClearPreviousSelection()
    {
      foreach (TreeNode treeNode in selectedNodes)
      {
        ShowSelectionState(treeNode, false);
      }
      selectedNodes.Clear();
    }
    // Check whether the node into the selectedNodes already exists.
    // If not, the node is adding in selectedNodes.
    // The ShowSelectionState function is then called for these nodes


    private void AddToPreviousSelection(TreeNode treeNode)
    {
      if (!selectedNodes.Contains(treeNode))
      {
        selectedNodes.Add(treeNode);
        ShowSelectionState(treeNode, true);
      }
    }
    // It first checks whether or not the node exists in the selectedNodes , 
    // If so the node is removed and the ShowSelectionState function is called
    private void RemoveFromPreviousSelection(TreeNode treeNode)
    {
      if (selectedNodes.Contains(treeNode))
      {
        selectedNodes.Remove(treeNode);
        ShowSelectionState(treeNode, false);
      }
    }
    // First, all selectedNodes are removed, since a new selection has already beenset by shift
    // All nodes between,the newly selected and the previously selected nodes must be selected
    private void AddFromShiftStartToPreviousSelection(TreeNode treeNode)
    {
      // Without an anchor a Shift-click selects only the clicked node.
      if (ShiftStartTreeNode == null)
      {
        AddToPreviousSelection(treeNode);
        return;
      }

      // A positive result means the clicked node lies below the anchor, so the walk goes down
      // through visible nodes, otherwise up; both ends are included. The anchor itself stays put,
      // so repeated Shift-clicks span from the same node.
      int order = ComparePosition(ShiftStartTreeNode, treeNode);
      TreeNode tvn = ShiftStartTreeNode;

      while (tvn != treeNode)
      {
        AddToPreviousSelection(tvn);
        if (order > 0) tvn = tvn.NextVisibleNode;
        else tvn = tvn.PrevVisibleNode;
      }

      AddToPreviousSelection(tvn);
    }

    // DO NOT DELETE ..I know this is complex shit, its needed for multi select
    // Compare the index position of the TreeNode.
    private int ComparePosition(TreeNode x, TreeNode y)
    {
      // Returns 1 when y comes after x in display order, -1 when it comes before, and 0 only for
      // the same node. The deeper node is walked up to the other's level, and an ancestor counts
      // as coming first, so x being y's parent gives 1.
      int order;

      if (x == y) return 0;
      order = 0;
      if (y.Level > x.Level)
      {
        order = ComparePosition(x, y.Parent);
        if (order == 0) return 1;
        else return order;
      }
      else if (x.Level > y.Level)
      {
        order = ComparePosition(x.Parent, y);
        if (order == 0) return -1;
        else return order;
      }
      else if (x.Parent != y.Parent)
      {
        return ComparePosition(x.Parent, y.Parent);
      }
      else
      {
        if (x.Index < y.Index) return 1;
        else return -1;
      }
    }

    //DO NOT DELETE ..I know this is complex shit, its needed for multi select
    private void ReleaseCurrentSelection()
    {
      SelectedNode = null;
    }
    // DO NOT DELETE ..I know this is complex shit, its needed for multi select
    private void SetCurrentSelection(TreeNode treeNode)
    {
      SelectedNode = treeNode;
    }
    // first remove all selectNodes, then add the selected node in the selectedNodes
    // then set the ShiftStarttreeNode always to the new selected node and then continue the method then called 
    // the selection method
    private void SelectionWithoutStrgAndShift()
    {
      SuspendLayout();

      // Alle vorherigen Selektionen aufheben
      ClearPreviousSelection();
      AddToPreviousSelection(SelectedNode);

      ShiftStartTreeNode = SelectedNode;

      ResumeLayout();
    }


    private void SelectionWithShiftWithoutStrg()
    {
      SuspendLayout();

      // Remove all selectnodes except for the node where we have clicked. 
      ClearPreviousSelection();
      // Selected all nodes so long as this is not in the selectedNodes
      AddFromShiftStartToPreviousSelection(SelectedNode);

      ResumeLayout();
    }


    private void SelectionWithStrgToUnselected()
    {
      SuspendLayout();

      // add the node to the selection
      AddToPreviousSelection(SelectedNode);

      // We memorize the last click for shift
      ShiftStartTreeNode = SelectedNode;

      ResumeLayout();
    }


    private void SelectionWithStrgToSelected()
    {
      // A Ctrl-click on a selected node unmarks it and makes it the Shift anchor. The native
      // selection is then cleared so the node no longer shows as selected and a later Ctrl-click
      // on it registers again.
      SuspendLayout();

      // Unmark
      RemoveFromPreviousSelection(SelectedNode);

      // We memorize the last click for Shift
      ShiftStartTreeNode = SelectedNode;

      // Kill memorize
      ReleaseCurrentSelection();

      ResumeLayout();
    }

    // override the OnAfterSelect method from base class, but do not delete
    protected override void OnAfterSelect(TreeViewEventArgs e)
    {
      // SelectedNode already holds the clicked node here. Ctrl is checked before Shift, so
      // Ctrl+Shift toggles a single node. The base call comes last so AfterSelect handlers see the
      // updated selectedNodes.
      if (MultiSelect)
      {
        // if ctrl
        if ((ModifierKeys & Keys.Control) != 0)
        {
          if (selectedNodes.Contains(SelectedNode))
          {
            SelectionWithStrgToSelected();
          }
          else
          {
            SelectionWithStrgToUnselected();
          }
        }
        else
        {
          // if shift
          if ((ModifierKeys & Keys.Shift) != 0)
          {
            SelectionWithShiftWithoutStrg();
          } // if shift
          else
          {
            SelectionWithoutStrgAndShift();
          }
        }
      }

      base.OnAfterSelect(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      TreeViewHitTestInfo tvhti = null;
      switch (e.Button)
      {
        case MouseButtons.Right:
          tvhti = HitTest(e.Location);
          // A right-click on a node outside the multi-selection replaces it with that node. A
          // right-click inside keeps all selected nodes, e.g. for a context menu acting on
          // several.
          if (tvhti.Location == TreeViewHitTestLocations.Label || tvhti.Location == TreeViewHitTestLocations.RightOfLabel)
          {
            if (!selectedNodes.Contains(tvhti.Node))
            {
              ClearPreviousSelection();
              SelectedNode = tvhti.Node;
            }
          }
          break;
        case MouseButtons.Left:
          tvhti = HitTest(e.Location);
          // Select the node also when clicking right of its label
          if (tvhti.Location == TreeViewHitTestLocations.RightOfLabel)
          {
            SelectedNode = tvhti.Node;
          }
          
          break;
        default:
          break;
      }
    }
  }
}
