<%@ Application Codebehind="Global.asax.cs" Inherits="zaldeVan.HIE.IXVIVIK.SVC.WebApiApplication" Language="C#" %>
