-- inventory: the fixed groups of the group tree; the administrator sees the whole tree.
insert into agrupation (id, name, parentid) values
    (-2, 'All stations', 0),
    (-1, 'Unassigned', -2),
    (-3, 'For removal', -2);
insert into agrupationuser (userid, groupid) select coduser, -2 from users where username = 'admin';
