<%@ Page Language="C#" AutoEventWireup="true" Async="true" Inherits="CalneVio.MyPages.FilterPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Policies</title>
    <script type="text/javascript">
        function showWorkingLabel() { document.getElementById('WorkingLabel').style.display = 'inline'; }
        function hideWorkingLabel() { document.getElementById('WorkingLabel').style.display = 'none'; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager runat="server" />
        <asp:RadioButton ID="Active" runat="server" GroupName="Filter" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="Active_CheckedChanged" />
        <asp:RadioButton ID="ActivePerAgent" runat="server" GroupName="Filter" Text="Active per agent" AutoPostBack="true" OnCheckedChanged="Active_CheckedChanged" />
        <asp:DropDownList ID="AgentsDropDown" runat="server" Visible="false" />
        <asp:ImageButton ID="Apply" runat="server" AlternateText="Apply" OnClick="Apply_Click" />
        <asp:Label ID="WorkingLabel" runat="server" Text="Working..." style="display:none" />
        <asp:DataList ID="ListView" runat="server">
            <ItemTemplate>
                <%# Eval("CoverType") %> <%# Eval("PolicyCount") %> <%# Eval("NetPremiumSum") %>
            </ItemTemplate>
        </asp:DataList>
    </form>
</body>
</html>
