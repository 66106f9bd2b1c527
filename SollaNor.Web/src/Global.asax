<%@ Application Language="C#" Inherits="SollaNor.Web.Global" %>
