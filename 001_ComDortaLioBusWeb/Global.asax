<%@ Application Inherits="Com.DortaLio.Bus.Web.MvcApplication" Language="C#" %>
