/* Client functions shared by the console's pages (included by every master page, Index and Logout). */

/* A message box where the page has no window manager (that one brings radalert). */
if (!window.radalert) window.radalert = function (text) { alert(String(text).replace(/<br\s*\/?>/gi, '\n').replace(/<[^>]*>/g, '')); };

/* Opens url in the page's pop-up window n (the settings of its RadWindow<n>). */
function showwindow(n, url) { return radopen(url, 'RadWindow' + n); }

/* This page's pop-up window (opened by radopen), or null. */
function popupWindow() { return window.radWindow || (window.frameElement && window.frameElement.radWindow) || null; }

/* Closes this pop-up (or this browser window, e.g. the station window). */
function Close() { var w = popupWindow(); if (w) w.Close(); else window.close(); }

/* Closes this pop-up and reloads the page that opened it. */
function CloseAndRebind() {
    var w = popupWindow(), opener = w ? w.BrowserWindow : window.opener;
    if (opener) opener.location.href = opener.location.href;
    Close();
}

/* Closes this pop-up and leaves its opener as it is. */
function CloseOnReload() { Close(); }

/* The station's agent answered: shows the page's content (class "content") and closes the notice (class "connecting"). */
function ShowAndClose() {
    var i, e = document.querySelectorAll('.content');
    for (i = 0; i < e.length; i++) e[i].style.display = '';
    e = document.querySelectorAll('.connecting');
    for (i = 0; i < e.length; i++) e[i].style.display = 'none';
}

/* Opens the first item of the page's panel bar (the group tree). */
function OpenItem() { var c = document.querySelector('.RadPanelbar .rpContent'); if (c) c.style.display = ''; }

/* The two "export this list" check boxes of a section (chkExportList 0, CheckBoxLogical 1): one of them is checked. */
function ActiveChecks(n) {
    var a = document.querySelector('input[id$="chkExportList"]'), b = document.querySelector('input[id$="CheckBoxLogical"]');
    if (a && b) (n == 0 ? b : a).checked = !(n == 0 ? a : b).checked;
    return true;
}

/* SetupLookUp, UpdateDefaults: the toolbar's Delete asks the page (ajax "delete") and Close closes the pop-up. */
function LookUpToolbar() {
    document.getElementById('cmdDelete').onclick = function () { ajaxRequest('delete'); };
    document.getElementById('cmdExit').onclick = function () { Close(); };
}
