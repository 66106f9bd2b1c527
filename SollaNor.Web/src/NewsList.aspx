<%@ Page Language="C#" Inherits="SollaNor.Web.NewsList" %>
