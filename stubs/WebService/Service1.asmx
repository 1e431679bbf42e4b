<%@ WebService Language="C#" Class="WebService.Service1, WebService" %>
