/*
 * Loads rows from the users table into the grdHomonimos grid on the first page request and keeps
 * the resulting DataSet in session state. Later page changes rebind from that cached copy instead
 * of querying the database again.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class _Default : System.Web.UI.Page
{

    /// <summary>
    /// Read once, when the type is first used, from the "conn" app setting, and shared by all
    /// requests.
    /// </summary>
    public static string VDO3_DSN = System.Configuration.ConfigurationManager.AppSettings.Get("conn");

    protected void FillGrd()
    {
        SqlConnection conn = new SqlConnection(VDO3_DSN);

        // Column aliases rename the user fields to the names the grid binds to.
        string query = "select username as txtName, email as Tipo_Identificador,user_id as identificador,last_login as fuente from users";
        // Open sits outside the try, so a failed open skips the Close in finally.
        conn.Open();
        try
        {
            SqlDataAdapter adapter = new SqlDataAdapter(query, conn);
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Table");
            // NewPage reads this cached DataSet, so FillGrd must run before any paging.
            Session["tempds"] = ds; //para el paginado de la grid;
            grdHomonimos.DataSource = ds;
            grdHomonimos.CurrentPageIndex = 0;
            grdHomonimos.DataBind();
        }
        finally
        {
            conn.Close();
        }
       
    }
    /// <summary>
    /// If the session has expired, an empty DataSet is bound and the grid shows no rows.
    /// </summary>
    protected  void NewPage(object source, DataGridPageChangedEventArgs e)
    {
        DataSet ds = new DataSet();
        if (Session["tempds"] != null)
        {
            ds = (DataSet)(Session["tempds"]);
        }

        grdHomonimos.DataSource = ds;
        grdHomonimos.CurrentPageIndex = e.NewPageIndex;
        grdHomonimos.DataBind();
    } 
      

    protected void Page_Load(object sender, EventArgs e)
    {
       
        NameValueCollection form = Request.Form;

        if (!String.IsNullOrEmpty(form["fd_homonimo"]))
        {
        }

        if (!String.IsNullOrEmpty(form["fd_tipo_persona"]))
        {
        }

        if (!String.IsNullOrEmpty(form["fd_identificador"]))
        {
        }
       

        if (!String.IsNullOrEmpty(form["fd_tipo_identificador"]))
        {
        }

        if (!String.IsNullOrEmpty(form["fd_sexo"]))
        {
        }
        // Only the first request queries the database; postbacks keep the grid as it already is.
        if (!IsPostBack)
            FillGrd();

    }
}
