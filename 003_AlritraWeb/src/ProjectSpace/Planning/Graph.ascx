<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Graph" AutoEventWireup="false" %>
<%@ Register TagPrefix="wc" Namespace="WebChart" Assembly="WebChart" %>
<wc:ChartControl id="chart" runat="server">
	<Charts>
		<wc:LineChart Name="BurnDown" />
	</Charts>
</wc:ChartControl>
