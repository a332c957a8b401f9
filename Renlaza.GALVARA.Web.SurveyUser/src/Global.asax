<%@ Application Language="C#" Inherits="Renlaza.GALVARA.Web.SurveyUser.Global" %>
