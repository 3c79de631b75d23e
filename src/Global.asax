<%@ Application Codebehind="Global.asax.cs" Inherits="Services.WebApiApplication" Language="C#" %>
