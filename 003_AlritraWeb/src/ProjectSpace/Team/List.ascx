<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.ProjectTeam.List" AutoEventWireup="false" %>
<%@ Register TagPrefix="dlb" Namespace="DoubleListBoxControl" Assembly="DoubleListBox" %>
<h2>Project team</h2>
<dlb:DoubleListBox id="dlbTeam" DataTextField="FullName" DataValueField="UserId" Rows="10" runat="server" />
<asp:Button id="btnAssign" Text="Assign" runat="server" />
