<%@ Application Inherits="CalneVio.Global" Language="C#" %>
