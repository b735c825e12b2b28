<%-- Stand-in for the road service: runs the site's SQL on PostgreSQL (Service1.asmx.cs). --%>
<%@ WebService Language="C#" Class="RoadService.Service1" %>
