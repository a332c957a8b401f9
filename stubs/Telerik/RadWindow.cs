// Stands in for Telerik RadControls (Telerik.WebControls): RadWindowManager, RadWindow and their client functions.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// Holds RadWindow controls and gives the page the client functions radopen, radalert and GetRadWindow.
    /// </summary>
    [ParseChildren(false)]
    public class RadWindowManager : Control
    {
        private const string Script =
@"var radWindowDefs = {}, radWindows = {}, radWindowZ = 10000;
function RadWindowObj(name, def) {
    var me = this, bar = document.createElement('div'), close = document.createElement('a');
    me.Name = name; me.BrowserWindow = window; me.argument = null;
    me.box = document.createElement('div'); me.box.className = 'RadWindow';
    me.box.style.cssText = 'position:fixed;left:20px;top:20px;background:#fff;border:1px solid #456;box-shadow:0 2px 12px rgba(0,0,0,.4);font:12px sans-serif';
    bar.style.cssText = 'background:#456;color:#fff;padding:4px 6px;font-weight:bold';
    me.titleBar = document.createElement('span'); bar.appendChild(me.titleBar);
    close.href = '#'; close.innerHTML = '&#10005;'; close.style.cssText = 'float:right;color:#fff;text-decoration:none';
    close.onclick = function () { me.Close(); return false; };
    bar.appendChild(close); me.box.appendChild(bar);
    me.body = document.createElement('div'); me.box.appendChild(me.body);
    me.SetTitle(def.title); me.SetSize(def.width || 600, def.height || 400); me.SetModal(def.modal);
}
RadWindowObj.prototype = {
    SetTitle: function (title) { this.autoTitle = !title; this.titleBar.innerHTML = title || ''; },
    SetSize: function (w, h) { this.box.style.width = w + 'px'; this.body.style.height = Math.max(h - 26, 30) + 'px'; },
    SetModal: function (modal) {
        this.modal = !!modal;
        if (this.modal && !this.mask) {
            this.mask = document.createElement('div');
            this.mask.style.cssText = 'position:fixed;left:0;top:0;right:0;bottom:0;background:rgba(0,0,0,.3)';
        }
        if (this.mask) this.mask.style.display = this.modal ? '' : 'none';
        if (this.mask && this.box.parentNode && !this.mask.parentNode) { this.mask.style.zIndex = this.box.style.zIndex - 1; document.body.insertBefore(this.mask, this.box); }
    },
    Center: function () {
        this.box.style.left = Math.max(0, (window.innerWidth - this.box.offsetWidth) / 2) + 'px';
        this.box.style.top = Math.max(0, (window.innerHeight - this.box.offsetHeight) / 2) + 'px';
    },
    Show: function () {
        radWindowZ += 2; this.box.style.zIndex = radWindowZ;
        document.body.appendChild(this.box); this.SetModal(this.modal);
    },
    SetUrl: function (url) {
        var me = this, frame = me.frame;
        if (!frame) {
            frame = me.frame = document.createElement('iframe'); frame.radWindow = me;
            frame.style.cssText = 'border:0;width:100%;height:100%;display:block';
            frame.onload = function () {
                try { frame.contentWindow.radWindow = me; if (me.autoTitle) me.titleBar.innerHTML = frame.contentWindow.document.title; } catch (e) { }
            };
            me.body.appendChild(frame);
        }
        me.url = url; frame.src = url;
    },
    GetUrl: function () { return this.url; },
    Close: function (argument) {
        if (argument !== undefined) this.argument = argument;
        if (this.box.parentNode) this.box.parentNode.removeChild(this.box);
        if (this.mask && this.mask.parentNode) this.mask.parentNode.removeChild(this.mask);
        if (radWindows[this.Name] === this) delete radWindows[this.Name];
    }
};
function radopen(url, name) {
    name = name || 'RadWindow';
    if (radWindows[name]) radWindows[name].Close();
    var def = radWindowDefs[name] || {}, win = radWindows[name] = new RadWindowObj(name, def);
    win.Show(); win.SetUrl(url || def.url || 'about:blank'); win.Center();
    return win;
}
function radalert(text, width, height, title) {
    var win = new RadWindowObj('radalert', { title: title || ' ', width: width || 300, height: height || 160, modal: true }), ok = document.createElement('button');
    win.body.innerHTML = '<div class=""RadAlert"" style=""padding:8px;overflow:auto;height:calc(100% - 46px)"">' + text + '</div>';
    ok.type = 'button'; ok.innerHTML = 'OK'; ok.style.cssText = 'display:block;margin:4px auto'; ok.onclick = function () { win.Close(); };
    win.body.appendChild(ok); win.Show(); win.Center();
    return win;
}
if (!window.GetRadWindow) window.GetRadWindow = function () {
    if (window.radWindow) return window.radWindow;
    return window.frameElement && window.frameElement.radWindow ? window.frameElement.radWindow : null;
};";

        internal static void Register(Page page)
        {
            RadUtil.Register(page, "RadWindow", ".RadWindow iframe{background:#fff}", Script);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Register(Page);
        }
    }

    /// <summary>
    /// Settings of a window that radopen(url, ID) opens: size, title, modality and default url.
    /// </summary>
    public class RadWindow : Control
    {
        public string Title { get; set; }

        public string NavigateUrl { get; set; }

        public Unit Width { get; set; }

        public Unit Height { get; set; }

        public bool Modal { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RadWindowManager.Register(Page);
            Page.ClientScript.RegisterClientScriptBlock(typeof(RadWindow), ClientID, string.Format(
                "radWindowDefs[{0}] = {{ title: {1}, url: {2}, width: {3}, height: {4}, modal: {5} }};", RadUtil.Js(ID), RadUtil.Js(Title),
                RadUtil.Js(string.IsNullOrEmpty(NavigateUrl) ? "" : ResolveClientUrl(NavigateUrl)), (int)Width.Value, (int)Height.Value, Modal ? "true" : "false"), true);
        }
    }
}
