<%@ Application Codebehind="Global.asax.cs" Inherits="TermProject2.MvcApplication" Language="C#" %>
