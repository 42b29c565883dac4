<%@ Page Language="C#" CodeFile="_Default.aspx.cs" Inherits="_Default" %>
<html><body><form runat="server">
<asp:DataGrid ID="grdHomonimos" runat="server" AllowPaging="true" AutoGenerateColumns="false" OnPageIndexChanged="NewPage">
<Columns>
<asp:BoundColumn DataField="txtName" HeaderText="User name"/>
<asp:BoundColumn DataField="Tipo_Identificador" HeaderText="E-mail"/>
<asp:BoundColumn DataField="identificador" HeaderText="Id"/>
<asp:BoundColumn DataField="fuente" HeaderText="Last login"/>
</Columns>
</asp:DataGrid>
</form></body></html>
