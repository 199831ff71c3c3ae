/*
 * Shows the groups stored in tblGroup as a tree in a dialog and records the id of the chosen group
 * in nGroupID. When the form loads, it adds a root node tagged 0 and captioned from the main
 * form's string list. It then walks tblGroup recursively by ParentGroupID, tagging each node with
 * its group id, and a selection copies that tag into nGroupID. mainfrm must be set before the form
 * is shown, because loading the tree and the tree's mouse handler both read it.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Resources;
using System.Threading;

namespace WR930
{
  public partial class SelectGroup : Form
  {
    public MainFrm mainfrm;
    /// <summary>
    /// Stays -1 until a node is selected; selecting the root gives 0.
    /// </summary>
    public int nGroupID = -1;
    public SelectGroup()
    {
      IniFile ini = new IniFile(Application.StartupPath + "\\Language\\setting.ini");
      // Must run before InitializeComponent so that the English resources are the ones applied to
      // the controls.
      if (ini.IniReadValue("setting", "Language").ToLower() == "english") Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
      InitializeComponent();
    }


    private void SelectGroup_Load(object sender, EventArgs e)
    {
      InitTreeData(treeView1);
    }

    public TreeNode InitTreeData(TreeView tree)
    {
      //树从0开始， tag为0
      TreeNode tn = tree.Nodes.Add(mainfrm.strDb.listStr[76].ToString());
      tn.SelectedImageIndex = 1;
      tn.ImageIndex = 1;
      tn.Tag = 0;
      // Tag 0 on the root matches ParentGroupID 0, so top-level groups become its children.
      TreeAddSubTree(0, tn);
      tree.ExpandAll();
      return tn;
    }

    /// <summary>
    /// Depth-first: each row starts a nested call that opens its own connection while this reader
    /// is still open.
    /// </summary>
    private void TreeAddSubTree(int nParentID, TreeNode CurrNode)
    {
      using (OleDbConnection objConn = new OleDbConnection(mainfrm.strConn))
      {
        OleDbCommand cmdExec = objConn.CreateCommand();
        OleDbDataReader myReader = null;
        objConn.Open();
        try
        {
          string strSql = "select * from tblGroup where ParentGroupID=" + nParentID.ToString();
          cmdExec.CommandText = strSql;
          myReader = cmdExec.ExecuteReader();

          while (myReader.Read())
          {

            TreeNode tn = CurrNode.Nodes.Add(myReader["groupName"].ToString().Trim());
            tn.ImageIndex = 3;
            tn.SelectedImageIndex = 3;
            // The group id is stored as an int and read back through ToString and int.Parse in
            // treeView1_AfterSelect.
            tn.Tag = int.Parse(myReader["groupID"].ToString().Trim());

            TreeAddSubTree(int.Parse(myReader["groupID"].ToString().Trim()), tn);

          }
          myReader.Close();
        }
        catch (Exception ex)
        {
          // The reader is null when the query itself failed.
          if (myReader != null)
            myReader.Close();
          cmdExec.Dispose();
          objConn.Close();
          // On failure, nodes already added stay in the tree and the rest of this level is
          // skipped.
          MessageBox.Show(ex.Message);
        }

        objConn.Close();
      }
    }

    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (treeView1.SelectedNode != null)
        nGroupID = int.Parse(treeView1.SelectedNode.Tag.ToString());
    }

    private void SelectGroup_MouseEnter(object sender, EventArgs e)
    {
    }

    private void treeView1_MouseEnter(object sender, EventArgs e)
    {
      // Hides the main form's tips when the pointer enters the tree.
      if (mainfrm.tips.Visible)
        mainfrm.tips.Hide();
    }
  }
}
