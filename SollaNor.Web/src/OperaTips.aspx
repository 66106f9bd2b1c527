<%@ Page Language="C#" Inherits="SollaNor.Web.OperaTips" %>
