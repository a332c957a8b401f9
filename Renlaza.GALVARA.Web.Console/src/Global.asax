<%@ Application Language="C#" Inherits="Renlaza.GALVARA.Web.Console.Global" %>
